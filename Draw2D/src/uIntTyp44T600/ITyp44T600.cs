/*
 * Declares twenty-seven get-only double values for a part type that extends only IPart.
 */
namespace uIntTyp44T600
{
    public interface ITyp44T600 : uPartInterfaces.IPart
    {
        double A1 { get; }
        double B1 { get; }
        double D1 { get; }
        double DA { get; }
        double K1 { get; }
        double T4 { get; }
        double F5 { get; }
        /// <summary>
        /// s3, together with s and db2 to db4, is a lower-case name distinct from the upper-case
        /// members. Implementing properties must match the exact spelling and casing of each.
        /// </summary>
        double s3 { get; }
        double U1 { get; }
        double B3 { get; }
        double B { get; }
        double C2 { get; }
        double B4 { get; }
        double s { get; }
        double C4 { get; }
        double E4 { get; }
        double db2 { get; }
        double db3 { get; }
        double C1 { get; }
        double db4 { get; }
        double F1 { get; }
        double G1 { get; }
        double H1 { get; }
        double J1 { get; }
        double Q1 { get; }
        double L1 { get; }
        double N1 { get; }
    }
}
