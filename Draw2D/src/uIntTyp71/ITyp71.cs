/*
 * Extends IPart with the string KH_Typ and nineteen read-only doubles; none of them has a setter.
 */
using uPartInterfaces;

namespace uIntTyp71
{
    public interface ITyp71 : IPart
    {
        string KH_Typ { get; }

        double A1 { get; }
        double B1 { get; }
        double C { get; }
        double d4 { get; }
        double F { get; }
        double G1 { get; }
        double G2 { get; }
        double K1 { get; }
        double L { get; }
        double M { get; }
        double N { get; }
        double T { get; }
        double U { get; }
        /// <summary>
        /// Member names are case-sensitive, so lower-case y and d4 must be implemented with exactly
        /// this casing.
        /// </summary>
        double y { get; }
        double Z { get; }

        double L_U { get; }
        double H_U { get; }
        double A_KH { get; }

        double Gewicht { get; }
    }
}
