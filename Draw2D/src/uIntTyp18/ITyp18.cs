/*
 * Declares two string and five double read-only values for a part type; the bases are listed in a
 * different order from ITyp16_25, which has no effect in C#.
 */
namespace uIntTyp18
{
    public interface ITyp18 : uPartInterfaces.IPart_Dyn_E_Dim_BlockPos, uPartInterfaces.IPart_Dyn_E_Dim, uPartInterfaces.IPart
    {
        string geo_typ { get; }
        string PartOf { get; }
        double d2 { get; }
        double d3 { get; }
        double R { get; }
        double s { get; }
        double W1 { get; }
    }
}
