/*
 * Declares twenty get-only double values for a part type that extends only IPart.
 */
namespace uIntTyp35
{
    /// <summary>
    /// ITyp35_x declares the same names and types, but the two are unrelated interfaces. An
    /// instance of one cannot be used where the other is expected unless its class implements both.
    /// </summary>
    public interface ITyp35 : uPartInterfaces.IPart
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
