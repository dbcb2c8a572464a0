/*
 * Declares three arc kinds as a plain enum value type.
 */
namespace uGraphicalObjectsFassade
{
  public enum TArcKind { ArcNormal, ArcCpSpEp, Arc3Pts }
}
