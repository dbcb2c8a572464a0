/*
 * Declares five get-only double values for a part type that extends IPart_Dyn_E_Dim and IPart.
 */
namespace uIntTyp299
{
    public interface ITyp299 :uPartInterfaces.IPart_Dyn_E_Dim, uPartInterfaces.IPart
    {
        double B { get; }
        double S { get; }
        double A { get; }
        double E_min { get; }
        double E_max { get; }
    }
}
