/*
 * Declares seventeen get-only double values for a part type that also takes on the
 * IPart_Dyn_E_Dim_BlockPos and IPart_Dyn_E_Dim contracts, so an implementer must supply those base
 * members as well.
 */
namespace uIntTyp21
{
    public interface ITyp21 : uPartInterfaces.IPart_Dyn_E_Dim_BlockPos, uPartInterfaces.IPart_Dyn_E_Dim, uPartInterfaces.IPart
    {
        double A { get; }
        double C { get; }
        double B { get; }
        double Da { get; }
        double De { get; }
        double D2 { get; }
        double F { get; }
        double H { get; }
        double K { get; }
        double L1 { get; }
        double O { get; }
        double R { get; }
        double R1 { get; }
        double R3 { get; }
        double Q { get; }
        double X { get; }
        double Gewicht { get; }
    }
}
