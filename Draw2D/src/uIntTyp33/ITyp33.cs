/*
 * Declares twenty get-only double values for a part type that extends IPart together with both
 * IPart_Dyn_E_Dim and IPart_Dyn_L_Dim, so an implementer must satisfy all three bases.
 */
namespace uIntTyp33
{
    public interface ITyp33 : uPartInterfaces.IPart_Dyn_E_Dim, uPartInterfaces.IPart, uPartInterfaces.IPart_Dyn_L_Dim
    {
        double Nennlast { get; }
        double Stossbrs_hub { get; }
        double A { get; }
        double d3 { get; }
        double D { get; }
        /// <summary>
        /// E_min, E_max, L_min and L_max are plain getters, and nothing here enforces any relation
        /// between them.
        /// </summary>
        double E_min { get; }
        double E_max { get; }
        double L_min { get; }
        double L_max { get; }
        double D2 { get; }
        double L1 { get; }
        double L2 { get; }
        double L4 { get; }
        double S { get; }
        double D4 { get; }
        double D1 { get; }
        double H1 { get; }
        double B1 { get; }
        double B2 { get; }
        double SG { get; }
    }
}
