/*
 * Declares eleven get-only double values for a part type that extends IPart and IPart_Dyn_L_Dim.
 */
namespace uIntTyp45
{
    public interface ITyp45 : uPartInterfaces.IPart,uPartInterfaces.IPart_Dyn_L_Dim
    {
        double Da { get; }
        double A { get; }
        double B { get; }
        double S { get; }
        double C { get; }
        double D1 { get; }
        double D2 { get; }
        double F { get; }
        double R { get; }
        double X { get; }
        double Y { get; }
    }
}
