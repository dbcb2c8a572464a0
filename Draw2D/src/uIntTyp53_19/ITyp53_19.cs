/*
 * Declares thirteen get-only double values for a part type that extends only IPart. D2 and the
 * lower-case d21 are distinct members because C# names are case-sensitive.
 */
namespace uIntTyp53_19
{
    public interface ITyp53_19:uPartInterfaces.IPart
    {
            double C { get; }
            double F { get; }
            double S { get; }
            double L { get; }
            double H { get; }
            double E1 { get; }
            double A1 { get; }
            double F1 { get; }
            double H1 { get; }
            double L2 { get; }
            double D2 { get; }
            double d21 { get; }
            double N1 { get; }
    }
}
