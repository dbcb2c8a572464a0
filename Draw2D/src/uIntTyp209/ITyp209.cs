/*
 * Declares sixteen get-only double values for a part type that extends IPart alone, without the
 * IPart_Dyn_* or block-position bases used by types such as ITyp16_25.
 */
namespace uIntTyp209
{
    public interface ITyp209 : uPartInterfaces.IPart
    {
        double L { get; }
        double D { get; }
        double d3 { get; }
        double L_min { get; }
        double L_max { get; }
        double H1 { get; }
        double B1 { get; }
        double B2 { get; }
        double SG { get; }
        double D2 { get; }
        double D1 { get; }
        double L1 { get; }
        double L2 { get; }
        double S { get; }
        double D4 { get; }
        double L4 { get; }
    }
}
