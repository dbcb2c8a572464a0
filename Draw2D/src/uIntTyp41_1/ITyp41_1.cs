/*
 * Declares seven get-only double values for a part type that extends only IPart.
 */
namespace uIntTyp41_1
{
    public interface ITyp41_1 : uPartInterfaces.IPart
    {
        double d3 { get; }
        double R { get; }
        double t { get; }
        double C { get; }
        double G { get; }
        double A { get; }
        double H { get; }
    }
}
