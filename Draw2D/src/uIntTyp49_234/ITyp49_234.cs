/*
 * Declares twelve double getters and one Variant getter for a part type that extends IPart, along
 * with the Variant enum that this getter returns.
 */
namespace uIntTyp49_234
{
    public interface ITyp49_234 : uPartInterfaces.IPart
    {
        double Da { get; }
        double A { get; }
        double B { get; }
        double C { get; }
        double F { get; }
        double R { get; }
        double S { get; }
        double T { get; }
        double Alpha_2 { get; }
        double C_alpha { get; }
        double Rs { get; }
        double d2 { get; }

        Variant MultiGuideType { get; }
    }
    /// <summary>
    /// The members have no explicit values, so mgNone is 0 and mgG2A through mgG4 are 1 to 4.
    /// default(Variant) is therefore mgNone, and inserting or reordering members renumbers every
    /// member after the change.
    /// </summary>
    public enum Variant
    {
        mgNone, 
        mgG2A,
        mgG2P,
        mgG3,
        mgG4
        
    }
}
