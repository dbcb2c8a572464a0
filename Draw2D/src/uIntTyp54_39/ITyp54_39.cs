/*
 * Declares the six get-only double values shared with ITyp54_19 and ITyp54_29. A class needs to
 * implement each interface explicitly to be used as it.
 */
namespace uIntTyp54_39
{
    public interface ITyp54_39 : uPartInterfaces.IPart
    {
        double s { get; }
        double L { get; }
        double Rmin { get; }
        double Rmax { get; }
        double R { get; }
        double DA { get; }
    }
}
