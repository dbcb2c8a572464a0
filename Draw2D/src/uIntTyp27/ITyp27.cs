/*
 * Declares thirteen double values and one int value, all get-only, for a part type that extends
 * only IPart.
 */
namespace uIntTyp27
{
    public interface ITyp27 : uPartInterfaces.IPart
    {
        double A { get; }
        double C { get; }
        double d3 { get; }
        double F { get; }
        double H { get; }
        double R { get; }
        double SG { get; }
        /// <summary>
        /// Ausf is the only integer member here, so the implementing property must return int
        /// rather than double.
        /// </summary>
        int Ausf { get; }
        double B1 { get; }
        double B2 { get; }
        double H1 { get; }
        double DR1 { get; }
        double DR2 { get; }
        double DR3 { get; }

    }
}
