/*
 * Defines the members all parts share, plus extensions for a block position or a settable E_Dyn or
 * L; Position, Rotation, Typ, Ansicht and ShowMarkPoints are settable, E is not.
 */
using Draw2D;
using Interface2D;

namespace uPartInterfaces
{
    public interface IPart
    {
        IPoint2D Position { get; set; }
        IAngle Rotation { get; set; }
        string Typ { get; set; }
        Views Ansicht { get; set; }
        double E { get; }
        bool ShowMarkPoints { get; set; }
    }

    public interface IPart_BlockPos : IPart
    {
        double BlockPos { get; set; }
    }

    public interface IPart_Dyn_E_Dim : IPart
    {
        double E_Dyn { get; set; }
    }


    /// <summary>
    /// This BlockPos is a separate member from IPart_BlockPos.BlockPos, though one public property
    /// can implement both.
    /// </summary>
    public interface IPart_Dyn_E_Dim_BlockPos : IPart_Dyn_E_Dim, IPart
    {
        double BlockPos { get; set; }
    }

    public interface IPart_Dyn_L_Dim : IPart
    {
        double L { get; set; }
    }
}
