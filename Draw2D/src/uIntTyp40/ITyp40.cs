 /*
  * Declares five get-only double values for a part type that extends only IPart.
  */
 namespace uIntTyp40
{
    public interface ITyp40 : uPartInterfaces.IPart
    {
        double DA { get; }
        double A { get; }
        double B { get; }
        double d2 { get; }
        double L { get; }
    }
}
