/*
 * Declares forty-one get-only double values that a part type exposes, on top of the three base
 * part interfaces it extends.
 */
namespace uIntTyp16_25
{
    /// <summary>
    /// Every member here has only a getter, so code that holds this interface can read the values
    /// but never assign them. An implementing class must also supply every member of IPart,
    /// IPart_Dyn_E_Dim_BlockPos and IPart_Dyn_E_Dim, and an instance converts implicitly to each of
    /// those three bases.
    /// </summary>
    public interface ITyp16_25 : uPartInterfaces.IPart, uPartInterfaces.IPart_Dyn_E_Dim_BlockPos, uPartInterfaces.IPart_Dyn_E_Dim
    {
        double A { get; }
        double B { get; }
        double B1 { get; }
        double C { get; }
        double D { get; }
        double D1 { get; }
        double D2 { get; }
        double D3 { get; }
        double D4 { get; }
        double F { get; }
        double G { get; }
        double H { get; }
        double I { get; }
        double J { get; }
        double K { get; }
        double K1 { get; }
        double L { get; }
        double M { get; }
        double N { get; }
        double O { get; }
        double P { get; }
        double P1 { get; }
        double Q { get; }
        double R { get; }
        double R1 { get; }
        double R2 { get; }
        double R3 { get; }
        double R4 { get; }
        double Rd { get; }
        double S { get; }
        double Sg { get; }
        double T { get; }
        double U { get; }
        double V { get; }
        double W { get; }
        double X { get; }
        double X1 { get; }
        double Y { get; }
        double Z { get; }
        double L3 { get; }
        double Gewicht { get; }
    }
}
