/*
 * Declares five get-only double values on top of IPart_BlockPos and IPart.
 */
namespace uIntTyp26
{
    public interface ITyp26 : uPartInterfaces.IPart_BlockPos, uPartInterfaces.IPart
    {
        double A { get; }
        double B { get; }
        double H { get; }
        double X { get; }
        double D2 { get; }
    }
}
