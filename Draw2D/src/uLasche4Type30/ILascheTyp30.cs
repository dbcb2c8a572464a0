namespace uLasche4Type30
{
    /// <summary>
    /// Plate of type 30, drawn as a sub-part of the parts that carry one.
    /// </summary>
    public interface ILascheTyp30 : uPartInterfaces.IPart
    {
    }
}
