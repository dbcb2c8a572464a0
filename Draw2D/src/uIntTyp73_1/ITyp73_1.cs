/*
 * Extends IPart with the int Form and sixteen read-only doubles, ending with Dsch and Rsch.
 */
using uPartInterfaces;

namespace uIntTyp73_1
{
    public interface ITyp73_1 : IPart
    {
        /// <summary>
        /// Form is the only integer member; every other member here is a double getter.
        /// </summary>
        int Form { get; }

        double D1 { get; }
        double A { get; }
        double C { get; }
        double B { get; }
        double F { get; }
        double G { get; }
        double H { get; }
        double K { get; }
        double L { get; }
        double R1 { get; }
        double R2 { get; }
        double R3 { get; }
        double alpha { get; }
        double Rx { get; }

        double Dsch { get; }
        double Rsch { get; }
    }
}
