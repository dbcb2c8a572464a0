/*
 * Extends IPart with seventeen read-only doubles in blank-line groups, from Bmax to d3; none of
 * them can be set through this interface.
 */
using uPartInterfaces;

namespace uIntTyp78
{
    public interface ITyp78 : IPart
    {
        double Bmax { get; }

        double V { get; }
        double M { get; }
        double C { get; }
        double Ri { get; }
        double D { get; }
        double H { get; }

        double S { get; }
        double O { get; }
        double U { get; }
        double J { get; }

        double G { get; }
        double F { get; }
        double W { get; }
        double X { get; }
        double B { get; }

        double d3 { get; }
    }
}
