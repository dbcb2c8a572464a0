/*
 * Declares the read-only dimensions of a Typ61 part on top of the shared IPart members; every
 * value is a double getter, so code holding an ITyp61 can read them but never set them.
 */
using Draw2D;
using uPartInterfaces;

namespace uIntTyp61
{
    public interface ITyp61 : IPart
    {
        double D2 { get; }
        double D3 { get; }
        double A { get; }
        double B { get; }
        double C { get; }
        double D { get; }
        double F { get; }
        double G { get; }
        double H { get; }
        double K { get; }
        double L1 { get; }
        double L { get; }
        double W { get; }
        double R1 { get; }
        double R2 { get; }
        double R { get; }
        double Rx { get; }
        double Dsch { get; }
        double Ssch { get; }
        double X { get; }
    }
}
