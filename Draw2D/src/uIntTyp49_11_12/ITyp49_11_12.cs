/*
 * Declares one int value and thirteen double values, all get-only, for a part type that extends
 * only IPart.
 */
namespace uIntTyp49_11_12
{
    public interface ITyp49_11_12 : uPartInterfaces.IPart
    {
        /// <summary>
        /// Form is an int with no enum or range attached, so the type system accepts any integer an
        /// implementer returns.
        /// </summary>
        int Form { get; }
        double Da { get; }
        double A { get; }
        double B { get; }
        double S { get; }
        double C { get; }
        double D6 { get; }
        double D2 { get; }
        double F { get; }
        double R { get; }
        double L { get; }
        double N { get; }
        double O { get; }
        double H { get; }
    }
}
