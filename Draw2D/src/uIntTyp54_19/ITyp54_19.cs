/*
 * Declares six get-only double values for a part type that extends only IPart. ITyp54_29 and
 * ITyp54_39 declare the same six.
 */
namespace uIntTyp54_19
{
    public interface ITyp54_19 : uPartInterfaces.IPart
    {
        double s { get; }
        double L { get; }
        double Rmin { get; }
        double Rmax { get; }
        double R { get; }
        double DA { get; }
    }
}
