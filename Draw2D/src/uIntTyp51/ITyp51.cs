/*
 * Declares eight get-only double values for a part type that extends only IPart.
 */
namespace uIntTyp51
{
    public interface ITyp51 : uPartInterfaces.IPart
    {
        double A1 { get; }
        double C { get; }
        double B { get; }
        double S { get; }
        double A2 { get; }
        double D { get; }
        double D1 { get; }
        double R { get; }
    }
}
