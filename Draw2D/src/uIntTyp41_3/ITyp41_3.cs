/*
 * Declares nine get-only double values for a part type that extends only IPart. It shares d3, R,
 * t, C and G with ITyp41_1.
 */
namespace uIntTyp41_3
{
    public interface ITyp41_3 : uPartInterfaces.IPart
    {
        double d3 { get; }
        double R { get; }
        double t { get; }
        double C { get; }
        double G { get; }
        double RA { get; }
        double R1 { get; }
        double a1 { get; }
        double a2 { get; }
    }
}
