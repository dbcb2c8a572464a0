/*
 * Extends IPart with four read-only doubles: A, D3, C and S.
 */
using uPartInterfaces;

namespace uIntTyp75
{
    public interface ITyp75 : IPart
    {
        double A { get; }
        double D3 { get; }
        double C { get; }
        double S { get; }
    }
}
