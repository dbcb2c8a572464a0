/*
 * Declares twenty-one get-only double values for a part type that extends IPart and
 * IPart_Dyn_L_Dim. The blank lines only group members and have no effect.
 */
namespace uIntTyp48
{
    public interface ITyp48 : uPartInterfaces.IPart, uPartInterfaces.IPart_Dyn_L_Dim
    {
        double Da { get; }
        double Er { get; }

        double A { get; }
        double B { get; }
        double C { get; }
        double D { get; }
        double F { get; }
        
        double D1 { get; }
        double D3 { get; }
        double D4 { get; }
        double G { get; }
        double N { get; }
        double R { get; }
        double S { get; }
        double S1 { get; }
        /// <summary>
        /// Alpha is a plain double like the rest, and the interface fixes no unit or range for it,
        /// so its meaning rests on the implementing class.
        /// </summary>
        double Alpha { get; }

        double Ab5_d { get; }
        double Ab5_l { get; }
        double Sr { get; }

        double Gs_d { get; }
        double Gs_l { get; }
    }
}
