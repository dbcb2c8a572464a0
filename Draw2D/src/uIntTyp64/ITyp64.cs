/*
 * Extends IPart with eight read-only doubles; L here is get-only, unlike the settable L of
 * IPart_Dyn_L_Dim.
 */
using uPartInterfaces;

namespace uIntTyp64
{
    public interface ITyp64 : IPart
    {
        double D2 { get; }
        double A { get; }
        double B { get; }
        double C { get; }
        double D { get; }
        double L { get; }
        double L1 { get; }
        double R { get; }
    }
}
