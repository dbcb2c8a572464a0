/*
 * Declares two string and twenty-five double get-only values for a part type built on the three
 * base part interfaces.
 */
namespace uIntTyp19G
{
    public interface ITyp19G : uPartInterfaces.IPart_Dyn_E_Dim_BlockPos, uPartInterfaces.IPart_Dyn_E_Dim, uPartInterfaces.IPart
    {
        string geo_typ { get; }
        string Referenz { get; }
        double A { get; }
        double B { get; }
        /// <summary>
        /// C# matches member names case-sensitively, so an implementer must keep the exact
        /// lower-case spelling of t, s, d1 and d3. Adding a member anywhere in this list forces
        /// every implementing class to add a matching public property, because none of the members
        /// has a default body.
        /// </summary>
        double t { get; }
        double U { get; }
        double C { get; }
        double R { get; }
        double s { get; }
        double SG { get; }
        double d1 { get; }
        double M { get; }
        double N { get; }
        double Gew { get; }
        double J { get; }
        double SG4 { get; }
        double Gew_gelenk { get; }
        double SW { get; }
        double DAS { get; }
        double EF { get; }
        double D4 { get; }
        double V { get; }
        double J2 { get; }
        double J3 { get; }
        double RO { get; }
        double B1 { get; }
        double d3 { get; }
    }
}
