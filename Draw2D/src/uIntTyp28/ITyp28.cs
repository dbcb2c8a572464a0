 /*
  * Declares five get-only double values for a part type that extends only IPart.
  */
 namespace uIntTyp28
{
    public interface ITyp28 : uPartInterfaces.IPart
    {
        double A { get; }
        double B { get; }
        double D { get; }
        double H { get; }
        double S { get; }
    }
}
