/*
 * Describes a part of length Parameter1 whose other dimensions come from the Typ7911 table, drawn
 * as its own lines plus sub-parts built through fPartFactory. GenerateElements derives a type-21
 * part number from fTypeNo and creates that sub-part. It then positions the sub-part using the
 * sub-part's own X and E. The front view draws the member between its ends and puts a sub-part at
 * each end, while the section view draws only a centre cross and one sub-part. The nested Creator
 * accepts "79" type numbers whose fifth and sixth characters are 11, 21, 51 or 61.
 */
using System;
using System.Windows;

using calcUnit;
using uTypes;
using uPartInterfaces;
using Draw2D;
using Interface2D;
using uPart;

namespace uTyp79_11
{
  public class TTyp79_11 : TPart, IDraw, uIntTyp79_11.ITyp79_11
  {
    #region Private Fields

    // =================================================================================
    // ---------------------------  P R I V A T E  -------------------------------------
    // =================================================================================


    private double fL;
    private double fLmax;
    private double fX;
    private double fA;
    private double fH;
    private double fH1;
    private double fU;
    private double ft;
    private string fBeamTyp;

    #endregion Private Fields

    #region Private Methods

    private TTyp79_11(IPartFactory PartFactory, ICreateParameter Parameter)
        : base(PartFactory, Parameter)
    {
    }

    #endregion Private Methods

    #region Protected Properties

    // =================================================================================
    // ------------------------------  P R O T E C T E D  ------------------------------
    // =================================================================================

    // Table name in the database
    protected override string TableName
    {
      get
      {
        return "Typ7911";
      }
    }

    #endregion Protected Properties

    #region Public Properties

    // =================================================================================
    // ---------------------------  P U B L I C  ---------------------------------------
    // =================================================================================

    public double L
    {
      get { return fL; }
    }

    public double Lmax
    {
      get { return fLmax; }
    }

    public double X
    {
      get { return fX; }
    }

    public double A
    {
      get { return fA; }
    }

    public double H
    {
      get { return fH; }
    }

    public double H1
    {
      get { return fH1; }
    }

    public double U
    {
      get { return fU; }
    }

    public double t
    {
      get { return ft; }
    }

    public string BeamTyp
    {
      get { return fBeamTyp; }
    }

    #endregion Public Properties

    #region Protected Methods

    // Mapping Database table field names to class properties
    protected override void MapDimsToProperties()
    {
      fTypeNo = Dims["Typ"].AsString;
      fE = Dims['E'].AsFloat;
      // L comes from the caller's first parameter, not from the table.
      fL = this.Parameter1;
      fLmax = Dims["Lmax"].AsFloat;
      fX = Dims['X'].AsFloat;
      fA = Dims['A'].AsFloat;
      fH = Dims['H'].AsFloat;
      fH1 = Dims["H1"].AsFloat;
      fU = Dims['U'].AsFloat;
      ft = Dims['t'].AsFloat;
      fBeamTyp = Dims["BeamTyp"].AsString;
    }

    // function to build 2D elements
    protected override void GenerateElements()
    {
      base.GenerateElements();

      var p = CreatePoints(41);
      var Origin = new Point2D();

      // Keeps the third to fifth characters of fTypeNo, so fTypeNo needs at least five characters
      // or Substring throws. The final digit is 9 when the third character is 'C' or 'D', and 8
      // otherwise.
      var strPartNo = "21" + fTypeNo.Substring(2, 3);
      if (fTypeNo[2] == 'C' || fTypeNo[2] == 'D')
        strPartNo += "9"; // Beton oder Stahlbetonkant
      else
        strPartNo += "8"; // Betondilatationskant

      // H is how far Parameter2 exceeds E, and it is never negative. Parameter2 = 300 with E = 120
      // gives 180, while Parameter2 = 100 gives 0.
      var H = 0.0;
      if (fE < this.Parameter2)
        H = this.Parameter2 - fE;

      // The factory result must implement ITyp21 or the cast fails. Its X and E are read below to
      // place it.
      var tmpPart = (uIntTyp21.ITyp21)fPartFactory.CreatePart(new CreateParameter() { TypeNo = strPartNo, View = this.viewMode, Position = this.Origin, Angle = new Degree(180), Parameter1 = H });

      if (viewMode == Views.Front)
      {
        // The member stops A/2 short of each end: L = 2000 and A = 100 give p0.x = -950 and p1.x =
        // 950. p2 and p3 lie t lower.
        p[0].x = 0 - fL / 2 + fA / 2;
        p[0].y = 0;
        p[1].x = 0 + fL / 2 - fA / 2;
        p[1].y = 0;
        p[2].x = p[0].x;
        p[2].y = p[0].y - ft;
        p[3].x = p[1].x;
        p[3].y = p[2].y;
        p[11].x = -20;
        p[11].y = 0;
        p[12].x = 20;
        p[12].y = 0;
        p[13].x = 0;
        p[13].y = -20;
        p[14].x = 0;
        p[14].y = 20;
        p[38].x = 0;
        p[38].y = 0;
        p[39].x = 0 - fL / 2;
        // Each sub-part's reference point sits at E + X - E of the sub-part, plus H in this view
        // only, at x = -L/2 and +L/2.
        p[39].y = 0 + fE + tmpPart.X - tmpPart.E + H;
        p[40].x = 0 + fL / 2;
        p[40].y = p[39].y;

        SetLayerColorLineTyp(LineTypes.FOR_PARTLINES);
        AddMirrorYLine(p[0], p[1], p[0].y - fU / 2);
        AddMirrorYLine(p[2], p[3], p[0].y - fU / 2);
        // The line style is a current setting, so it switches to centre lines for the cross and
        // back to part lines before the sub-parts are added.
        SetLayerColorLineTyp(LineTypes.FOR_CENTERLINES);
        AddLine(p[11], p[12]);
        AddLine(p[13], p[14]);


        SetLayerColorLineTyp(LineTypes.FOR_PARTLINES);
        // The part created above goes to the left end, and a second part with the same number and
        // H is built for the right end.
        tmpPart.Position = p[39];
        fElements.Add((IDraw)tmpPart);
        var tmpPart2 = (uIntTyp21.ITyp21)fPartFactory.CreatePart(new CreateParameter() { TypeNo = strPartNo, View = this.viewMode, Position = p[40], Angle = new Degree(180), Parameter1 = H });
        fElements.Add((IDraw)tmpPart2);

        Origin.x = 0;
        Origin.y = 0;
        for (int i = 0; i <= 3; i++)
          AddMarkPoint(Origin, p[i], "p" + i);
        for (int i = 11; i <= 14; i++)
          AddMarkPoint(Origin, p[i], "p" + i);
        for (int i = 39; i <= 40; i++)
          AddMarkPoint(Origin, p[i], "p" + i);

      }
      else // Section
      {
        p[0].x = 0;
        p[0].y = 0;
        p[1].x = -20;
        p[1].y = 0;
        p[2].x = 20;
        p[2].y = 0;
        p[3].x = 0;
        p[3].y = -20;
        p[4].x = 0;
        p[4].y = 20;
        p[38].x = 0;
        p[38].y = 0;
        p[39].x = 0;
        // Unlike the front view, H is not added to this height.
        p[39].y = 0 + fE + tmpPart.X - tmpPart.E;

        SetLayerColorLineTyp(LineTypes.FOR_CENTERLINES);
        AddLine(p[1], p[2]);
        AddLine(p[3], p[4]);

        SetLayerColorLineTyp(LineTypes.FOR_PARTLINES);
        tmpPart.Position = p[39];
        fElements.Add((IDraw)tmpPart);


        Origin.x = 0;
        Origin.y = 0;
        for (int i = 0; i <= 4; i++)
          AddMarkPoint(Origin, p[i], "p" + i);
        for (int i = 38; i <= 39; i++)
          AddMarkPoint(Origin, p[i], "p" + i);

      }
    }

    #endregion Protected Methods

    #region Public Classes

    public class Creator : PartCreatorBase, IPartCreatorFromType
    {
      public override bool IsResponsibleFor(string PartNo)
      {
        // A PartNo shorter than six characters yields an empty suffix and so
        // is not matched, whatever its prefix.
        var s = PartNo.Length >= 6 ? PartNo.Substring(4, 2) : "";
        return PartNo.StartsWith("79") && 
              ((s == "11") || (s == "21") || (s == "51") || (s == "61") );
      }

      public IPart Create(IPartFactory PartFactory, ICreateParameter Parameter)
      {
        // Returns null for type numbers outside the accepted set.
        if (!this.IsResponsibleFor(Parameter.TypeNo))
          return null;

        return new TTyp79_11(PartFactory, Parameter);
      }
    }

    #endregion Public Classes
  }
}
