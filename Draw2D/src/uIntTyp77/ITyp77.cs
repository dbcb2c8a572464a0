/*
 * Extends IPart with read-only members: the int LG_intern, the string LG and nine doubles, none
 * with a setter.
 */
using uPartInterfaces;

namespace uIntTyp77
{
    public interface ITyp77 : IPart
    {
        int LG_intern { get; }
        string LG { get; }

        double B { get; }
        double H { get; }
        double R { get; }
        double R2 { get; }
        double T { get; }
        double F { get; }

        double d3 { get; }
        double dB { get; }
        double x { get; }
    }
}
