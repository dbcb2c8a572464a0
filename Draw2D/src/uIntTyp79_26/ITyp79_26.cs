/*
 * Combines IPart with IPart_Dyn_L_Dim for a settable L, and adds read-only L_min and L_max plus
 * nine more read-only doubles.
 */
using uPartInterfaces;

namespace uIntTyp79_26
{
    public interface ITyp79_26 : IPart, IPart_Dyn_L_Dim
    {
        double L_min { get; }
        double L_max { get; }

        double B { get; }
        double C { get; }
        double U { get; }
        double F { get; }

        double Gew_L1000 { get; }
        double Gew_je_100mm { get; }

        double PL_B { get; }
        double PL_t { get; }
        double PL_L { get; }
    }
}
