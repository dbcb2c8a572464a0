/*
 * Declares seven get-only double values for a part type that extends only IPart.
 */
namespace uIntTyp42_17
{
    public interface ITyp42_17 : uPartInterfaces.IPart
    {
        double DA { get; }
        double B { get; }
        double G { get; }
        double F { get; }
        double S { get; }
        double A { get; }
        double t { get; }
    }
}
