/*
 * Declares seven get-only double values for a part type that extends only IPart, matching
 * ITyp57_12 member for member.
 */
namespace uIntTyp57_11
{
    public interface ITyp57_11 : uPartInterfaces.IPart
    {
        double H { get; }
        double B { get; }
        double L { get; }
        double s { get; }
        double r1 { get; }
        double r2 { get; }
        double r3 { get; }
    }
}
