/*
 * Declares twenty-three get-only double values for a part type that extends only IPart.
 */
namespace uIntTyp44B
{
    public interface ITyp44B : uPartInterfaces.IPart
    {
        double H { get; }
        double Bb { get; }
        double T { get; }
        double N { get; }
        double Cc { get; }
        double Da { get; }
        double A { get; }
        double B { get; }
        double C { get; }
        double D { get; }
        double D1 { get; }
        double D3 { get; }
        double F { get; }
        double U { get; }
        double S { get; }
        double E_2 { get; }
        double F_2 { get; }
        double K_2 { get; }
        double L_2 { get; }
        double M_2 { get; }
        double Bl { get; }
        /// <summary>
        /// KAS2 is a different member from the KAS1 declared in ITyp39 and ITyp44SYVEVIO. A class
        /// that implements several of these interfaces must provide each one as its own property.
        /// </summary>
        double KAS2 { get; }
        double Gewicht { get; }
    }
}
