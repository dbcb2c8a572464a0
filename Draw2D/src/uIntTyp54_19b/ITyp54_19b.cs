namespace uIntTyp54_19b
{
    /// <summary>
    /// Variant for a third part-number character above '4'; members as ITyp54_19.
    /// </summary>
    public interface ITyp54_19b : uIntTyp54_19.ITyp54_19
    {
    }
}
