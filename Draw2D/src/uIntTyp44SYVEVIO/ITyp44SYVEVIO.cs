/*
 * Declares forty-three get-only double values for a part type that extends only IPart, the largest
 * member set among these interfaces.
 */
namespace uIntTyp44SYVEVIO
{
    public interface ITyp44SYVEVIO : uPartInterfaces.IPart
    {
        double Da { get; }
        double A { get; }
        double B { get; }
        double C { get; }
        double D { get; }
        double D1 { get; }
        double D3 { get; }
        double F { get; }
        double S { get; }
        /// <summary>
        /// The suffixes _1, _2 and _4 mark separate groups of members, such as A_1, A_2 and A_4. C#
        /// sees no link between A and A_1, so each one needs its own value in the implementing
        /// class.
        /// </summary>
        double A_1 { get; }
        double B_1 { get; }
        double C_1 { get; }
        double D_1 { get; }
        double D3_1 { get; }
        double E_1 { get; }
        double F_1 { get; }
        double G_1 { get; }
        double H_1 { get; }
        double R_1 { get; }
        double Alp_1 { get; }
        double A_2 { get; }
        double B_2 { get; }
        double C_2 { get; }
        double D_2 { get; }
        double E_2 { get; }
        double F_2 { get; }
        double G_2 { get; }
        double H_2 { get; }
        double K_2 { get; }
        double L_2 { get; }
        double M_2 { get; }
        double N_2 { get; }
        double R_2 { get; }
        double T_2 { get; }
        double B_4 { get; }
        double T_4 { get; }
        double H1_4 { get; }
        double A_4 { get; }
        double L_4 { get; }
        double Fg { get; }
        double Bg { get; }
        double Eg { get; }
        /// <summary>
        /// KAS1 has the same name and type as in ITyp39, so a single public KAS1 property on a
        /// class that implements both interfaces satisfies both members implicitly.
        /// </summary>
        double KAS1 { get; }
    }
}
