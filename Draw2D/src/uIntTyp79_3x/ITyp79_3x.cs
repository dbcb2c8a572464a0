/*
 * Extends IPart with seventeen read-only doubles and the int Form; its L is get-only because this
 * interface does not take IPart_Dyn_L_Dim.
 */
using uPartInterfaces;

namespace uIntTyp79_3x
{
    public interface ITyp79_3x : IPart
    {
        double A { get; }
        double L { get; }
        double W { get; }
        double U { get; }
        double S { get; }
        double B { get; }
        double D1 { get; }
        double R { get; }
        double C { get; }
        double D { get; }
        double R1 { get; }
        double R2 { get; }
        double KAS1 { get; }
        double Ux { get; }
        double V { get; }
        double KAS4 { get; }
        double KAS5 { get; }
        /// <summary>
        /// Form is declared last and is the only member here that is not a double.
        /// </summary>
        int Form { get; }
    }
}
