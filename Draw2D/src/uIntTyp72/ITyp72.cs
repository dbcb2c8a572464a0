/*
 * Extends IPart with six read-only doubles: A, B, C, D6, F and Gewicht.
 */
using uPartInterfaces;

namespace uIntTyp72
{
    public interface ITyp72 : IPart
    {
        double A { get; }
        double B { get; }
        double C { get; }
        double D6 { get; }
        double F { get; }
        double Gewicht { get; }
    }
}
