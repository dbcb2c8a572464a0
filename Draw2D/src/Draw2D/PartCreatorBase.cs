/*
 * Default creator that claims no part number, for subclasses to override.
 */
using uPartInterfaces;
using uTypes;

namespace Draw2D
{
  public class PartCreatorBase : IPartCreator
  {
    #region IPartCreator Members

    public virtual bool IsResponsibleFor(string PartNo)
    {
      return false;
    }
    #endregion
  }
}
