/*
 * Extends IPart with the int Form and nineteen read-only doubles; DSCH and RSCH are upper-case
 * here, so they are distinct from the Dsch and Rsch members of ITyp73_1.
 */
using uPartInterfaces;

namespace uIntTyp73_3
{
    public interface ITyp73_3 : IPart
    {
        int Form { get; }

        double A { get; }
        double B { get; }
        double C { get; }
        double D1 { get; }
        double F { get; }
        double G { get; }
        double H { get; }
        double K { get; }
        double L { get; }
        double M { get; }
        double N { get; }
        double R1 { get; }
        double R2 { get; }
        double phi1 { get; }
        double phi2 { get; }
        double phi3 { get; }

        double DSCH { get; }
        double RSCH { get; }
        double L_BOLZ { get; }
    }
}
