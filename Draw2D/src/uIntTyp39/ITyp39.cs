/*
 * Declares ten get-only double values for a part type that extends IPart_Dyn_E_Dim and IPart.
 */
namespace uIntTyp39
{
    public interface ITyp39 : uPartInterfaces.IPart_Dyn_E_Dim, uPartInterfaces.IPart
    {
        double A { get; }
        double B { get; }
        double D { get; }
        double D2 { get; }
        double D3 { get; }
        double X { get; }
        double Y { get; }
        /// <summary>
        /// Emin and Emax are plain getters, and the interface enforces no relation between them.
        /// </summary>
        double Emin { get; }
        double Emax { get; }
        /// <summary>
        /// KAS1 also appears in ITyp44SYVEVIO.
        /// </summary>
        double KAS1 { get; }
    }
}
