/*
 * Declares ten get-only double values for a part type built on the same three base part interfaces
 * as ITyp21.
 */
namespace uIntTyp22
{
    public interface ITyp22 : uPartInterfaces.IPart_Dyn_E_Dim_BlockPos, uPartInterfaces.IPart_Dyn_E_Dim, uPartInterfaces.IPart
    {
        double R { get; }
        double B { get; }
        double H { get; }
        double A { get; }
        double S { get; }
        double D3 { get; }
        double X { get; }
        double C { get; }
        double D2 { get; }
        double SW1 { get; }
    }
}
