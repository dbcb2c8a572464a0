/*
 * Declares thirty-three get-only double values for a part type that extends IPart_Dyn_E_Dim and
 * IPart. This is more members than ITyp299, ITyp30 or ITyp39, which share that base pair.
 */
namespace uIntTyp31
{
    public interface ITyp31 : uPartInterfaces.IPart_Dyn_E_Dim, uPartInterfaces.IPart
    {
        double Nennlast { get; }
        double Notfall_Level_C { get; }
        double Hub { get; }
        double D { get; }
        double D1 { get; }
        double D2 { get; }
        double D4 { get; }
        /// <summary>
        /// d3 is lower-case while D, D1, D2 and D4 are upper-case. C# treats these as distinct
        /// names, so each implementing property must match its exact casing.
        /// </summary>
        double d3 { get; }
        double K { get; }
        double Rb { get; }
        double E_min { get; }
        double E_max { get; }
        double F { get; }
        double G { get; }
        double H { get; }
        double H1 { get; }
        double L_max { get; }
        double R { get; }
        double SG { get; }
        /// <summary>
        /// Adding or removing a member in this list breaks every implementing class or every reader
        /// of that member until it is updated, because none of the getters has a default body.
        /// </summary>
        double Gewicht { get; }
        double L1 { get; }
        double L2 { get; }
        double L3 { get; }
        double F2 { get; }
        double X { get; }
        double X1 { get; }
        double VD { get; }
        double VH { get; }
        double Lc { get; }
        double Sd { get; }
        double SG1 { get; }
        double SG2 { get; }
        double R2 { get; }
    }
}
