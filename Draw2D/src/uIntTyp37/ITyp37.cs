/*
 * Declares twenty-seven get-only double values for a part type that extends only IPart.
 */
namespace uIntTyp37
{
    public interface ITyp37 : uPartInterfaces.IPart
    {
        double EB { get; }
        double M { get; }
        double B { get; }
        double D { get; }
        double K { get; }
        double H { get; }
        double P { get; }
        double O { get; }
        double DA { get; }
        double F { get; }
        double A { get; }
        double G { get; }
        double C { get; }
        double B1 { get; }
        double L { get; }
        double T { get; }
        double V { get; }
        double Z { get; }
        double H1 { get; }
        /// <summary>
        /// Removing or renaming a member here breaks any code that reads it through ITyp37.
        /// Implementing classes keep compiling, because an extra public property is allowed.
        /// </summary>
        double S { get; }
        double P3B { get; }
        double P3H { get; }
        double W { get; }
        double DD { get; }
        double Sg { get; }
        double Bg { get; }
        double D3 { get; }
    }
}
