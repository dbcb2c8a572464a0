/*
 * Extends IPart with read-only Lmax, L and B, the string PT, and the doubles PH, PB, PD and T3PH,
 * T3PB, T3PD.
 */
using uPartInterfaces;

namespace uIntTyp79_15
{
    public interface ITyp79_15 : IPart
    {
        double Lmax { get; }
        double L { get; }
        double B { get; }

        string PT { get; }
        double PH { get; }
        double PB { get; }
        double PD { get; }

        double T3PH { get; }
        double T3PB { get; }
        double T3PD { get; }
    }
}
