/*
 * Declares ten get-only double values for a part type that extends only IPart, with the lower-case
 * a in Da to be matched exactly.
 */
namespace uIntTyp43
{
    public interface ITyp43 : uPartInterfaces.IPart
    {
        double Da { get; }
        double A { get; }
        double B { get; }
        double S { get; }
        double C { get; }
        double C1 { get; }
        double D1 { get; }
        double D2 { get; }
        double F { get; }
        double R { get; }
    }
}
