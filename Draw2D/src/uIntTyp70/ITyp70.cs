/*
 * Extends IPart with read-only members grouped by blank lines: the strings geo_typ and PartOf, the
 * int Variante and fourteen doubles.
 */
using uPartInterfaces;

namespace uIntTyp70
{
    public interface ITyp70 : IPart
    {
        string geo_typ { get; }
        string PartOf { get; }
        /// <summary>
        /// Variante is an int, unlike the double dimensions that follow.
        /// </summary>
        int Variante { get; }

        double D { get; }
        double DA { get; }
        double A { get; }
        double B { get; }
        double H { get; }

        double GLN { get; }
        double GLA { get; }
        double GLB { get; }
        double TK { get; }

        double C { get; }
        double F { get; }
        double G { get; }

        double N_B { get; }
        double D2 { get; }
    }
}
