/*
 * Describes a part of length Parameter1 whose profile and end dimensions come from the Typ7915
 * table, drawn together with type-11 sub-parts built through fPartFactory. GenerateElements
 * derives the sub-part number from fTypeNo and first creates one sub-part. It reads that
 * sub-part's E, BlockPos, X and A to set its height and the profile offset. Sub-parts use the side
 * view when this part is drawn from the front, and the front view otherwise. The front view draws
 * the profile lengthwise with a sub-part at each end, while the section view draws the profile
 * cross-section beside one sub-part.
 */
using System;
using System.Collections.Generic;
using System.Windows;

using calcUnit;
using uTypes;
using uPartInterfaces;
using Draw2D;
using Interface2D;
using uPart;

namespace uTyp79_15
{
  public class TTyp79_15 : TPart, IDraw, uIntTyp79_15.ITyp79_15
  {
    #region Private Fields

    // =================================================================================
    // ---------------------------  P R I V A T E  -------------------------------------
    // =================================================================================

    private double fLmax;
    private double fL;
    private double fB;

    private string fPT;
    private double fPH;
    private double fPB;
    private double fPD;
    private double fT3PH;
    private double fT3PB;
    private double fT3PD;

    #endregion Private Fields

    #region Private Methods

    private TTyp79_15(IPartFactory PartFactory, ICreateParameter Parameter)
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
        return "Typ7915";
      }
    }

    #endregion Protected Properties

    #region Public Properties

    // =================================================================================
    // ---------------------------  P U B L I C  ---------------------------------------
    // =================================================================================

    public double Lmax
    {
      get { return fLmax; }
    }

    public double L
    {
      get { return fL; }
    }

    public double B
    {
      get { return fB; }
    }

    public string PT
    {
      get { return fPT; }
    }

    public double PH
    {
      get { return fPH; }
    }

    public double PB
    {
      get { return fPB; }
    }

    public double PD
    {
      get { return fPD; }
    }

    public double T3PH
    {
      get { return fT3PH; }
    }

    public double T3PB
    {
      get { return fT3PB; }
    }

    public double T3PD
    {
      get { return fT3PD; }
    }

    #endregion Public Properties

    #region Protected Methods

    // Mapping Database table field names to class properties
    protected override void MapDimsToProperties()
    {
      fTypeNo = Dims["Typ"].AsString;
      fE = Dims['E'].AsFloat;
      fLmax = Dims["Lmax"].AsFloat;
      fL = this.Parameter1;
      fB = Dims['B'].AsFloat;

      fPT = Dims["PT"].AsString;
      fPH = Dims["PH"].AsFloat;
      fPB = Dims["PB"].AsFloat;
      fPD = Dims["PD"].AsFloat;
      fT3PH = Dims["T3PH"].AsFloat;
      fT3PB = Dims["T3PB"].AsFloat;
      fT3PD = Dims["T3PD"].AsFloat;
    }

    // function to build 2D elements
    protected override void GenerateElements()
    {
      base.GenerateElements();

      var p = CreatePoints(41);
      var Origin = new Point2D();

      // Keeps characters 2 to 4 of fTypeNo and then appends '9' if the third character is 'D',
      // otherwise the sixth character itself. fTypeNo therefore needs at least six characters.
      var strPartNo = "11" + fTypeNo.Substring(2, 3);
      if (fTypeNo[2] == 'D')
        strPartNo += "9"; // Dual bemam
      else
        strPartNo += fTypeNo[5]; // S,T,U

      // H is not clamped at zero: Parameter2 = 100 with E = 150 passes -50 to the sub-parts.
      var H = this.Parameter2 - fE;

      Interface2D.Views PartViewMode = Views.Front;
      if (viewMode == Views.Front)
        PartViewMode = Views.Side;

      // This sub-part is always created: the front view only reads its dimensions, while the
      // section view also draws it.
      var tmpPart = (uIntTyp11.ITyp11)fPartFactory.CreatePart(new CreateParameter() { TypeNo = strPartNo, View = PartViewMode, Position = this.Origin, Parameter1 = H });
      // Sets the height of every sub-part's reference point. For example, E = 50, sub-part E = 20,
      // BlockPos = 30 and X = 10 give -20 + 30 - 10 + 50 = 50.
      var trafo = -tmpPart.E + tmpPart.BlockPos - tmpPart.X + fE;

      if (viewMode == Views.Front)
      {
        SetLayerColorLineTyp(LineTypes.FOR_PARTLINES);
        // Builds a half outline from the centre to L/2 + B, PH deep, with its top at y = 0. p4–p5
        // lies PD below the top, and p6–p7 lies PD above the bottom.
        p[0].x = 0;
        p[0].y = -fPH;
        p[1].x = p[0].x + fL / 2 + fB;
        p[1].y = p[0].y;

        p[2].x = p[1].x;
        p[2].y = p[1].y + fPH;
        p[3].x = p[0].x;
        p[3].y = p[2].y;

        p[4].x = p[3].x;
        p[4].y = p[3].y - fPD;

        p[5].x = p[2].x;
        p[5].y = p[4].y;

        p[6].x = p[0].x;
        p[6].y = p[0].y + fPD;
        p[7].x = p[1].x;
        p[7].y = p[6].y;

        AddMirrorXPolyLine(new List<Point2D>() { p[0], p[1], p[2], p[3] }, p[0].x);
        AddMirrorXLine(p[4], p[5], p[0].x);

        // The comparison is exact and case-sensitive, and any other PT value leaves out the lower
        // inner line.
        if (fPT == "U")
          AddMirrorXLine(p[6], p[7], p[0].x);

        p[39].x = 0;
        p[39].y = 0;
        Origin.x = 0;
        Origin.y = 0;


        
        // Each pass builds a new sub-part at height trafo, with x set to Posneg(i) times L/2. The
        // mark label carries the pass number because p40 is reused.
        for (int i = 0; i <= 1; i++)
        {
          p[40].x = 0 + calcUnit.calcUnit.Posneg(i) * (fL / 2); 
          p[40].y = 0 + trafo;
          AddMarkPoint(Origin, p[40], @"p40 ("+i+")");

          fElements.Add((IDraw)fPartFactory.CreatePart(new CreateParameter() { TypeNo = strPartNo, View = PartViewMode, Position = p[40], Angle = new Degree(180), Parameter1 = H }));
        }


        for (int i = 0; i <= 7; i++)
          AddMarkPoint(Origin, p[i], "p" + i);

      }
      else // Section
      {
        // The cross-section starts A/2 of the sub-part out from the centre. For "U" the outline
        // forms a channel from y = -PH to 0, with a web and two flanges, each PD thick and PB
        // wide. Otherwise the bottom flange is left out and p8 closes the web at the bottom.
        p[0].x = 0 + (tmpPart.A / 2);
        p[0].y = 0 - fPH;
        p[1].x = p[0].x + fPB;
        p[1].y = p[0].y;

        p[2].x = p[1].x;
        p[2].y = p[1].y + fPD;

        p[3].x = p[0].x + fPD;
        p[3].y = p[2].y;

        p[4].x = p[3].x;
        p[4].y = p[0].y + fPH - fPD;

        p[5].x = p[2].x;
        p[5].y = p[4].y;

        p[6].x = p[5].x;
        p[6].y = p[5].y + fPD;
        p[7].x = p[0].x;
        p[7].y = p[6].y;

        p[8].x = p[0].x + fPD;
        p[8].y = p[0].y;



        SetLayerColorLineTyp(LineTypes.FOR_PARTLINES);

        if (fPT == "U")
          AddMirrorXPolygon(new List<Point2D>() { p[0], p[1], p[2], p[3], p[4], p[5], p[6], p[7] }, 0);
        else
          AddMirrorXPolygon(new List<Point2D>() { p[0], p[8], p[4], p[5], p[6], p[7] }, 0);

        p[39].x = 0;
        p[39].y = 0;

        p[40].x = 0;
        p[40].y = 0 + trafo;
        // Here the first sub-part itself is drawn, moved to height trafo and given a 180-degree
        // rotation.
        tmpPart.Position = p[40];
        tmpPart.Rotation = new Degree(180);
        fElements.Add((IDraw)tmpPart);



        Origin.x = 0;
        Origin.y = 0;
        for (int i = 0; i <= 8; i++)
          AddMarkPoint(Origin, p[i], "p" + i);
        AddMarkPoint(Origin, p[40], "p40");

      }
    }

    #endregion Protected Methods

    #region Public Classes

    public class Creator : PartCreatorBase, IPartCreatorFromType
    {
      public override bool IsResponsibleFor(string PartNo)
      {
        // The && stops non-"79" numbers before Substring is reached. A "79" number shorter than
        // six characters makes Substring throw instead of returning false.
        return PartNo.StartsWith("79") && ((PartNo.Substring(4, 2).Equals("15")) ||
                                          (PartNo.Substring(4, 2).Equals("25")) ||
                                          (PartNo.Substring(4, 2).Equals("55")) ||
                                          (PartNo.Substring(4, 2).Equals("75"))
                                         );
      }

      public IPart Create(IPartFactory PartFactory, ICreateParameter Parameter)
      {
        // Returns null for type numbers this creator does not accept.
        if (!this.IsResponsibleFor(Parameter.TypeNo))
          return null;

        return new TTyp79_15(PartFactory, Parameter);
      }
    }

    #endregion Public Classes
  }
}
