/*
 * Extends IPart with fifteen read-only doubles for a Typ62 part; none has a setter, so callers
 * read these values but cannot change them through this interface.
 */
using uPartInterfaces;

namespace uIntTyp62
{
    public interface ITyp62 : IPart
    {
        double A { get; }
        double B { get; }
        double C { get; }
        double De { get; }
        double Schw { get; }
        double F { get; }
        double L1 { get; }
        double L { get; }
        double R { get; }
        double R1 { get; }
        double S { get; }
        double X { get; }
        double KAS1 { get; }
        double KAS2 { get; }
        double Gewicht { get; }
    }
}
