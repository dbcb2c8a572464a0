/*
 * Declares twenty-three get-only double values for a part type that extends only IPart.
 */
namespace uIntTyp32
{
    public interface ITyp32 : uPartInterfaces.IPart
    {
        double D { get; }
        double t1 { get; }
        double d3 { get; }
        double A { get; }
        double F { get; }
        double R { get; }
        double SG { get; }
        double C { get; }
        double W { get; }
        double G1 { get; }
        /// <summary>
        /// d5, like d3 and t1, is lower-case and is a separate identifier from any upper-case name.
        /// Implementing properties must use the same casing, or the class will not compile against
        /// this interface.
        /// </summary>
        double d5 { get; }
        double D1 { get; }
        double L1 { get; }
        double L2 { get; }
        double L3 { get; }
        double L4 { get; }
        double L5 { get; }
        double D2 { get; }
        double D6 { get; }
        double D4 { get; }
        double H1 { get; }
        double B1 { get; }
        double B2 { get; }
    }
}
