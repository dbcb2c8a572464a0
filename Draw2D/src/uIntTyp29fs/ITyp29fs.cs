/*
 * Declares sixteen get-only double values for a part type that extends only IPart. Every member
 * name begins with a lower-case r, and implementers must reproduce each name exactly.
 */
namespace uIntTyp29fs
{
    public interface ITyp29fs : uPartInterfaces.IPart
    {
        double rB1 { get; }
        double rB2 { get; }
        double rB3 { get; }
        double rD { get; }
        double rDa { get; }
        double rG { get; }
        double rH { get; }
        double rK { get; }
        double rO { get; }
        double rR { get; }
        double rR1 { get; }
        double rS { get; }
        double rT { get; }
        double rQ { get; }
        double rF { get; }
        double rGewicht { get; }
    }
}
