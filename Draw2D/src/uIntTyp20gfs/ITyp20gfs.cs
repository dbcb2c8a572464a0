/*
 * Declares seventeen get-only double values for a part type that extends only IPart. Because C# is
 * case-sensitive, implementers must keep the lower-case spelling of d3 and d5.
 */
namespace uIntTyp20gfs
{
    public interface ITyp20gfs : uPartInterfaces.IPart
    {
        double H { get; }
        double A { get; }
        double R1 { get; }
        double R { get; }
        double F { get; }
        double C { get; }
        double W { get; }
        double G1 { get; }
        double d3 { get; }
        double D1 { get; }
        double D2 { get; }
        double G { get; }
        double G2 { get; }
        double SG { get; }
        double D4 { get; }
        double d5 { get; }
        double H1 { get; }
    }
}
