/*
 * Declares nineteen get-only double values for a part type that extends IPart_Dyn_E_Dim and IPart.
 */
namespace uIntTyp30
{
    public interface ITyp30 : uPartInterfaces.IPart_Dyn_E_Dim, uPartInterfaces.IPart
    {
        double Kn { get; }
        double Hub { get; }
        double D { get; }
        double D3 { get; }
        /// <summary>
        /// Emin, Emax and E_mit are three independent getters. The interface enforces no relation
        /// between them, so any consistency among the three is left to the implementing class.
        /// </summary>
        double Emin { get; }
        double Emax { get; }
        double F { get; }
        double R { get; }
        double S_g { get; }
        double A { get; }
        double E_mit { get; }
        double G { get; }
        double D2 { get; }
        double B { get; }
        double C { get; }
        double W { get; }
        double D4 { get; }
        double D5 { get; }
        double A1 { get; }
    }
}
