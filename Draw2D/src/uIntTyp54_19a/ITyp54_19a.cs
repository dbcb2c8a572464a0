namespace uIntTyp54_19a
{
    /// <summary>
    /// Variant with the wall lines at 60° and a single centre point; members as ITyp54_19.
    /// </summary>
    public interface ITyp54_19a : uIntTyp54_19.ITyp54_19
    {
    }
}
