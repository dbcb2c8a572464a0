/*
 * Extends IPart with eighteen read-only doubles in four blank-line groups: R1 to R4, L through O,
 * alpha and beta, then B and Bl.
 */
using uPartInterfaces;

namespace uIntTyp76
{
    public interface ITyp76 : IPart
    {
        double R1 { get; }
        double R2 { get; }
        double R3 { get; }
        double R4 { get; }

        double L { get; }
        double X1 { get; }
        double X2 { get; }
        double H { get; }
        double P { get; }
        double Q { get; }
        double K { get; }
        double M { get; }
        double N { get; }
        double O { get; }

        /// <summary>
        /// The interface fixes no unit for alpha and beta, so implementer and caller must agree on
        /// one.
        /// </summary>
        double alpha { get; }
        double beta { get; }

        double B { get; }
        double Bl { get; }
    }
}
