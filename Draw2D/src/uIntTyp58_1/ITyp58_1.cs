/*
 * Declares twelve get-only double values for a part type that extends only IPart. ITyp58_3 has the
 * identical set but is a separate type, so neither converts to the other.
 */
namespace uIntTyp58_1
{
    public interface ITyp58_1 : uPartInterfaces.IPart
    {
        double Emin { get; }
        double Emax { get; }
        double Dxs { get; }
        double OD { get; }
        double N { get; }
        double Lmin { get; }
        double L { get; }
        double Lmax { get; }
        double A { get; }
        double t { get; }
        double H_Tele { get; }
        double t_Tele { get; }
    }
}
