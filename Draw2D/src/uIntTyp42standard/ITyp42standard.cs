/*
 * Declares seven get-only double values for a part type that extends only IPart. Its Da is a
 * different name from DA in ITyp42_17.
 */
namespace uIntTyp42standard
{
    public interface ITyp42standard : uPartInterfaces.IPart
    {
        double Da { get; }
        double B { get; }
        double S { get; }
        double C { get; }
        double D2 { get; }
        double F { get; }
        double R { get; }
    }
}
