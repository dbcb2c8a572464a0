/*
 * Declares one string and eleven double get-only values for a part type that extends the three
 * base part interfaces.
 */
namespace uIntTyp19
{
    public interface ITyp19 : uPartInterfaces.IPart_Dyn_E_Dim_BlockPos, uPartInterfaces.IPart_Dyn_E_Dim, uPartInterfaces.IPart
    {
        /// <summary>
        /// geo_typ has the same name and type as the member in ITyp18, so one public property on a
        /// class that implements both satisfies both.
        /// </summary>
        string geo_typ { get; }
        double U { get; }
        double U1 { get; }
        double U2 { get; }
        double X_KS { get; }
        double Pt { get; }
        double Pt1 { get; }
        double D1 { get; }
        double D2_KS { get; }
        double D3_KS { get; }
        double t3 { get; }
        double Z3 { get; }
    }
}
