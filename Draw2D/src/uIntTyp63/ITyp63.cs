/*
 * Extends IPart with three read-only double values: G, S and M.
 */
using uPartInterfaces;

namespace uIntTyp63
{
    public interface ITyp63 : IPart
    {
        double G { get; }
        double S { get; }
        double M { get; }
    }
}
