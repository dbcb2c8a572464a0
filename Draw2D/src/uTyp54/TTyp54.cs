/*
 * Holds the dimensions shared by the type 54 parts and supplies their type 42 sub part.
 * MapDimsToProperties copies values from Dims into protected fields that derived drawing classes
 * read. The Typ42 getter creates the sub part through the part factory on first use and returns
 * the same instance after that.
 */
#region USING
using System;

using Draw2D;

using uTypes;
using Interface2D;
using uPartInterfaces;
using uPart;
#endregion USING

namespace uTyp54
{
  public class TTyp54 : TPart, IDraw, IPart, IDebug
  {
    #region Properties
    protected double fs;
    public double s {
      get { return fs; }
    }

    protected double fL;
    public double L {
      get { return fL; }
    }

    protected double fRmin;
    public double Rmin {
      get { return fRmin; }
    }

    protected double fRmax;
    public double Rmax {
      get { return fRmax; }
    }

    protected double fR;
    public double R {
      get { return fR; }
    }

    protected double fDA;
    public double DA {
      get { return fDA; }
    }

    private uIntTyp42standard.ITyp42standard _Typ42;
    public uIntTyp42standard.ITyp42standard Typ42 {
      get  {
        if (_Typ42 == null)
        {
          string partTypeNo = fTypeNo;
          // A sub part is created only when Parent differs from the empty string or character 4 of
          // the type number is '2' or '3'.
          if (Parent != "" || partTypeNo[4] == '2' || partTypeNo[4] == '3')
          {
            // Builds "42", then characters 2 and 3 of this type number, then "19"; for example
            // "541023" gives "421019".
            string typeNo = "42" + partTypeNo.Substring(2,2) + "19";
            _Typ42 = (uIntTyp42standard.ITyp42standard)fPartFactory.CreatePart(new CreateParameter{ TypeNo = typeNo, View = viewMode});
          }
          else
            throw new Exception(string.Format("Cannot create sub part of type 42 for part \"{0}\".", fTypeNo));
        }
        
        return _Typ42;
      }
    }
    #endregion Properties

    #region Constructor
    protected TTyp54(IPartFactory PartFactory, ICreateParameter Parameter) : base(PartFactory, Parameter) { }
    #endregion Constructor

    #region TPart
    protected override void MapDimsToProperties()
    {
      fTypeNo = Dims["Typ"].AsString;
      fE = 0;

      fs = Dims['s'].AsFloat;
      fL = Dims['L'].AsFloat;

      // Rmin and Rmax fall back to 0 when reading them from Dims throws; s, L and DA have no such
      // fallback.
      try { fRmin = Dims["Rmin"].AsFloat; }
      catch { fRmin = 0; }

      try { fRmax = Dims["Rmax"].AsFloat; }
      catch { fRmax = 0; }

      // R is taken from Parameter1, not from Dims.
      fR = Parameter1;
      fDA = Dims["DA"].AsFloat;
    }
    #endregion TPart
  }
}
