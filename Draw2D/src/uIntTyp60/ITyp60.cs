/*
 * Declares thirteen get-only double values for a part type that extends only IPart. Implementers
 * must supply each one as a public property, because none of them has a default body.
 */
namespace uIntTyp60
{
    public interface ITyp60 : uPartInterfaces.IPart
    {
        double D2 { get; }
        double A { get; }
        double B { get; }
        double C { get; }
        double D { get; }
        double F { get; }
        double D3 { get; }
        double G { get; }
        double R1 { get; }
        double R3 { get; }
        double R4 { get; }
        double R5 { get; }
        double X { get; }
    }
}
