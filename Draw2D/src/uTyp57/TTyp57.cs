/*
 * Holds the dimensions shared by the type 57 parts for the derived drawing classes.
 * MapDimsToProperties takes the type number from the Typ entry and sets fE to 0. It then reads
 * every dimension from Dims by key, with no fallback for a missing entry, unlike Rmin and Rmax in
 * TTyp54.
 */
#region USING

using Draw2D;

using uTypes;
using uPartInterfaces;
using uPart;
#endregion USING

namespace uTyp57
{
  public class TTyp57 : TPart, IDraw, IPart, IDebug
  {
    #region Properties
    protected double fH;
    public double H {
      get { return fH; }
    }

    protected double fB;
    public double B {
      get { return fB; }
    }

    protected double fL;
    public double L {
      get { return fL; }
    }

    protected double fs;
    public double s {
      get { return fs; }
    }

    protected double fr1;
    public double r1 {
      get { return fr1; }
    }

    protected double fr2;
    public double r2 {
      get { return fr2; }
    }

    protected double fr3;
    public double r3 {
      get { return fr3; }
    }
    #endregion Properties

    #region Constructor
    protected TTyp57(IPartFactory PartFactory, ICreateParameter Parameter) : base(PartFactory, Parameter) { }
    #endregion Constructor

    #region TPart
    protected override void MapDimsToProperties()
    {
      fTypeNo = Dims["Typ"].AsString;
      fE = 0;

      fH = Dims['H'].AsFloat;
      fB = Dims['B'].AsFloat;
      fL = Dims['L'].AsFloat;
      fs = Dims['s'].AsFloat;
      fr1 = Dims["r1"].AsFloat;
      fr2 = Dims["r2"].AsFloat;
      fr3 = Dims["r3"].AsFloat;
    }
    #endregion TPart
  }
}
