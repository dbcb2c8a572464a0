/*
 * Declares twenty-two get-only double values for a part type that extends the same three base part
 * interfaces as ITyp16_25.
 */
namespace uIntTyp16_9
{
    public interface ITyp16_9 : uPartInterfaces.IPart, uPartInterfaces.IPart_Dyn_E_Dim_BlockPos, uPartInterfaces.IPart_Dyn_E_Dim
    {
        double A { get; }
        double A1 { get; }
        double B { get; }
        double B1 { get; }
        double C { get; }
        double D { get; }
        double E2 { get; }
        double F { get; }
        double H { get; }
        double K { get; }
        double L { get; }
        double M { get; }
        double N { get; }
        double O { get; }
        double P { get; }
        double S { get; }
        double T { get; }
        double Z { get; }
        /// <summary>
        /// C# names are case-sensitive, so the implementing properties must spell t1, aa1 and bb1
        /// in lower case to satisfy these members.
        /// </summary>
        double t1 { get; }
        double aa1 { get; }
        double bb1 { get; }
        double Gewicht { get; }
    }
}
