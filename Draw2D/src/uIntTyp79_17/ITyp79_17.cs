/*
 * Combines IPart with IPart_Dyn_L_Dim, so L is settable, and adds a read-only Lmax.
 */
using uPartInterfaces;

namespace uIntTyp79_17
{
    public interface ITyp79_17 : IPart, IPart_Dyn_L_Dim
    {
        double Lmax { get; }
    }
}
