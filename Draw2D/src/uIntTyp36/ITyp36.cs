/*
 * Declares twenty-six get-only double values for a part type that extends only IPart.
 */
namespace uIntTyp36
{
    public interface ITyp36 : uPartInterfaces.IPart
    {
        /// <summary>
        /// No member has a default body, so adding one to this list forces each implementing class
        /// to add a matching public property before it compiles. Removing one breaks only code that
        /// reads it through this interface.
        /// </summary>
        double B5 { get; }
        double B6 { get; }
        double B7 { get; }
        double L11 { get; }
        double L12 { get; }
        double D1 { get; }
        double H { get; }
        double HS { get; }
        double C { get; }
        double A { get; }
        double DA { get; }
        double G { get; }
        double NH { get; }
        double NB { get; }
        double B8 { get; }
        double H8 { get; }
        double B4 { get; }
        double Fx45 { get; }
        double D { get; }
        double S { get; }
        double R1 { get; }
        double B3 { get; }
        double HR { get; }
        double SS { get; }
        double U { get; }
        double Sbl { get; }
    }
}
