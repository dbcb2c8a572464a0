/*
 * Declares twenty get-only double values for a part type that extends only IPart, with exactly the
 * member list of ITyp35.
 */
namespace uIntTyp35_x
{
    /// <summary>
    /// A class can implement this interface and ITyp35 together with one set of public properties,
    /// because members with the same names and types satisfy both implicitly.
    /// </summary>
    public interface ITyp35_x : uPartInterfaces.IPart
    {
        double B { get; }
        double L { get; }
        double I { get; }
        double W { get; }
        double H { get; }
        double Pl { get; }
        double Da { get; }
        double A { get; }
        double Rg { get; }
        double F { get; }
        double G { get; }
        double C { get; }
        double Q { get; }
        double Gewicht { get; }
        double Pl1 { get; }
        double Pl2 { get; }
        double Pl3 { get; }
        double Pl4 { get; }
        double BB { get; }
        double RR { get; }
    }
}
