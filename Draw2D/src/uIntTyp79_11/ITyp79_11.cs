/*
 * Extends IPart with read-only doubles, including its own get-only L next to Lmax, and the string
 * BeamTyp.
 */
using uPartInterfaces;

namespace uIntTyp79_11
{
    public interface ITyp79_11 : IPart
    {
        double L { get; }
        double Lmax { get; }

        double X { get; }
        double A { get; }
        double H { get; }
        double H1 { get; }
        double U { get; }
        double t { get; }

        string BeamTyp { get; }
    }
}
