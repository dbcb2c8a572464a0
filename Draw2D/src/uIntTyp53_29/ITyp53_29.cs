namespace uIntTyp53_29
{
    /// <summary>
    /// Roller-guide assembly; its dimensions are read from table Typ5329.
    /// </summary>
    public interface ITyp53_29 : uPartInterfaces.IPart
    {
    }
}
