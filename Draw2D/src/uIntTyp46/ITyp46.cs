/*
 * Declares twenty-four get-only double values for a part type that extends IPart and
 * IPart_Dyn_L_Dim.
 */
namespace uIntTyp46
{
    public interface ITyp46 : uPartInterfaces.IPart, uPartInterfaces.IPart_Dyn_L_Dim
    {
        double Ek { get; }
        double A { get; }
        double B { get; }
        double C { get; }
        double D { get; }
        double F { get; }
        double D1 { get; }
        double D3 { get; }
        double G { get; }
        double N { get; }
        double Pl { get; }
        double R { get; }
        double S { get; }
        double S1 { get; }
        double Sp { get; }
        double T { get; }
        double U { get; }
        double Aa { get; }
        /// <summary>
        /// Ab5_d, Ab5_l, Ab8_d and Ab8_l are four separate getters. ITyp48 repeats Ab5_d and Ab5_l
        /// but not the Ab8 pair, and the two interfaces share no base that declares them.
        /// </summary>
        double Ab5_d { get; }
        double Ab5_l { get; }
        double Ab8_d { get; }
        double Ab8_l { get; }
        double Sr { get; }
        double K1 { get; }
    }
}
