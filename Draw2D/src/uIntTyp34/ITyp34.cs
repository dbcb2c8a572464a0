/*
 * Declares twenty-six get-only double values for a part type that extends IPart and
 * IPart_Dyn_L_Dim.
 */
namespace uIntTyp34
{
    public interface ITyp34 : uPartInterfaces.IPart, uPartInterfaces.IPart_Dyn_L_Dim
    {
        double DA { get; }
        double Er { get; }
        double A { get; }
        double B { get; }
        double C { get; }
        /// <summary>
        /// D, DA and the lower-case d1 to d5 are all distinct members because C# is case-sensitive.
        /// Renaming any one of them means updating every implementing class and every reader of
        /// that member.
        /// </summary>
        double D { get; }
        double F { get; }
        double F1 { get; }
        double d1 { get; }
        double d2 { get; }
        double d3 { get; }
        double d4 { get; }
        double d5 { get; }
        double H { get; }
        double J { get; }
        double K { get; }
        double M { get; }
        double N1 { get; }
        double O { get; }
        double P1 { get; }
        double s { get; }
        double t1 { get; }
        double t2 { get; }
        double U { get; }
        double V { get; }
        double a1 { get; }
    }
}
