/*
 * Declares nine get-only double values for a part type that extends IPart and IPart_BlockPos
 * rather than the IPart_Dyn_* bases.
 */
namespace uIntTyp25
{
    public interface ITyp25 : uPartInterfaces.IPart_BlockPos, uPartInterfaces.IPart
    {
        double D { get; }
        double Da { get; }
        double G { get; }
        double H { get; }
        double K { get; }
        double O { get; }
        double R { get; }
        double Q { get; }
        double Gewicht { get; }
    }
}
