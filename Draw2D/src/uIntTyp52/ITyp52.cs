/*
 * Declares nine get-only double values for a part type that extends only IPart. It shares A1, C,
 * B, S, D and D1 with ITyp51.
 */
namespace uIntTyp52
{
    public interface ITyp52 : uPartInterfaces.IPart
    {
        double A1 { get; }
        double C { get; }
        double B { get; }
        double S { get; }
        double L { get; }
        double D { get; }
        double D1 { get; }
        double D2 { get; }
        double R1 { get; }
    }
}
