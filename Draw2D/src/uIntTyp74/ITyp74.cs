/*
 * Extends IPart with four read-only doubles: A, B, S and Gewicht.
 */
using uPartInterfaces;

namespace uIntTyp74
{
    public interface ITyp74 : IPart
    {
        double A { get; }
        double B { get; }
        double S { get; }
        double Gewicht { get; }
    }
}
