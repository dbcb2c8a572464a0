namespace uGelenkkopf
{
    /// <summary>
    /// Joint head, drawn as a sub-part of the hanger types that carry one.
    /// </summary>
    public interface IGelenkkopf : uPartInterfaces.IPart
    {
    }
}
