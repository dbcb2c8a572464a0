/*
 * Carries the inputs handed to the part factory. The constructor sets empty strings, zero numbers,
 * the Front view, a zero angle and a zero position, and leaves DimFields null.
 */
using Interface2D;

namespace Draw2D
{
  public class CreateParameter : ICreateParameter
  {
    public string TypeNo { get; set; }
    public double OD { get; set; }
    public string Parent { get; set; }
    public Interface2D.Views View { get; set; }

    /// <summary>
    /// A single static point that serves as the default Position for every default-constructed
    /// instance.
    /// </summary>
    private static IPoint2D nullPosition = new uTypes.Point2D();

    public IPoint2D Position { get; set; }

    static private Interface2D.IAngle zeroAngle = new Interface2D.Degree(0);

    public IAngle Angle { get; set; }

    public double Parameter1 { get; set; }
    public double Parameter2 { get; set; }
    public IFields DimFields { get; set; }

    public CreateParameter()
    {
      TypeNo = string.Empty;
      Parent = string.Empty;
      OD = 0;
      View = Views.Front;
      Position = nullPosition;
      Angle = zeroAngle;
      Parameter1 = 0;
      Parameter2 = 0;
    }
  }
}
