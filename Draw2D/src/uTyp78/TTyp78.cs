/*
 * Describes a part whose dimensions come from one row of the Typ78 table and turns them into 2D
 * drawing elements for a front view or a section view. The constructor is private, so the nested
 * Creator is the only way to build an instance, and it accepts type numbers beginning with "78".
 * MapDimsToProperties copies the row into private fields and into the inherited fTypeNo and fE.
 * GenerateElements reads those fields, so the row must be mapped before elements are generated.
 * Both views place points relative to the part origin, pass left-hand geometry to the mirror
 * helpers and tag the computed points as mark points.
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

namespace uTyp78
{
  // ======================================================================
  //  TTyp78
  // ======================================================================

  public class TTyp78 : TPart, IDraw, uIntTyp78.ITyp78
  {
    #region Private Fields

    // =================================================
    //                  P R I V A T E
    // =================================================

    private double fBmax;
    private double fV;
    private double fM;
    private double fC;
    private double fRi;
    private double fD;
    private double fH;
    private double fS;
    private double fO;
    private double fU;
    private double fJ;
    private double fG;
    private double fF;
    private double fW;
    private double fX;
    private double fB;
    private double fd3;

    #endregion Private Fields

    #region Private Methods

    /// <summary>
    /// Private, so only the nested Creator builds instances, and it checks the type number first.
    /// </summary>
    private TTyp78(IPartFactory PartFactory, ICreateParameter Parameter)
        : base(PartFactory, Parameter)
    {
    }

    #endregion Private Methods

    #region Protected Properties

    // =================================================
    //                  P R O T E C T E D
    // =================================================

    // Table name in the database
    protected override string TableName
    {
      get
      {
        return "Typ78";
      }
    }

    /// <summary>
    /// Selects rows whose Bmax is at least Parameter1 converted to a whole number, sorted by Typ
    /// and then by ascending Bmax. The doubled braces make string.Format emit a literal {0} in the
    /// Typ test, while the single {0} takes the number. For Parameter1 = 250 the result is ( ( Typ
    /// = '{0}') and (Bmax &gt;= 250) ) order by Typ, Bmax.
    /// </summary>
    protected override string FilterExpression
    {
      get
      {
        return string.Format("( ( Typ = '{{0}}') and (Bmax >= {0}) ) order by Typ, Bmax",
           Convert.ToInt32(this.Parameter1));
      }
    }

    #endregion Protected Properties

    #region Public Properties

    // =================================================
    //                  P U B L I C
    // =================================================

    public double Bmax
    {
      get { return fBmax; }
    }

    public double V
    {
      get { return fV; }
    }

    public double M
    {
      get { return fM; }
    }

    public double C
    {
      get { return fC; }
    }

    public double Ri
    {
      get { return fRi; }
    }

    public double D
    {
      get { return fD; }
    }

    public double H
    {
      get { return fH; }
    }

    public double S
    {
      get { return fS; }
    }

    public double O
    {
      get { return fO; }
    }

    public double U
    {
      get { return fU; }
    }

    public double J
    {
      get { return fJ; }
    }

    public double G
    {
      get { return fG; }
    }

    public double F
    {
      get { return fF; }
    }

    public double W
    {
      get { return fW; }
    }

    public double X
    {
      get { return fX; }
    }

    public double B
    {
      get { return fB; }
    }

    public double d3
    {
      get { return fd3; }
    }

    #endregion Public Properties

    #region Protected Methods

    // Mapping Database table field names to class properties
    protected override void MapDimsToProperties()
    {
      // Single-letter columns are read with a char key and longer names with a string key. E is
      // stored in the inherited fE, and GenerateElements subtracts it from every height.
      fTypeNo = Dims["Typ"].AsString;
      fE = Dims['E'].AsFloat;
      fBmax = Dims["Bmax"].AsFloat;
      fV = Dims['V'].AsFloat;
      fM = Dims['M'].AsFloat;
      fC = Dims['C'].AsFloat;
      fRi = Dims["Ri"].AsFloat;
      fD = Dims['D'].AsFloat;
      fH = Dims['H'].AsFloat;
      fS = Dims['S'].AsFloat;
      fO = Dims['O'].AsFloat;
      fU = Dims['U'].AsFloat;
      fJ = Dims['J'].AsFloat;
      fG = Dims['G'].AsFloat;
      fF = Dims['F'].AsFloat;
      fW = Dims['W'].AsFloat;
      fX = Dims['X'].AsFloat;
      fB = Dims['B'].AsFloat;
      fd3 = Dims["d3"].AsFloat;
    }

    // function to build 2D elements
    protected override void GenerateElements()
    {
      base.GenerateElements();

      var p = CreatePoints(41);
      var Origin = new Point2D();

      SetLayerColorLineTyp(LineTypes.FOR_PARTLINES);

      if (viewMode == Views.Front)
      {


        // Heights are measured from V - E. Points 8 to 13 are copies of 5 to 0 mirrored about x =
        // 0: with B = 100, S = 5 and F = 10, p0.x = -45 and p13.x = 45, while p3.x = -60 and p10.x
        // = 60.
        p[0].x = 0 - fB / 2 + fS;
        p[0].y = 0 + fV - fE;
        p[1].x = p[0].x - fS;
        p[1].y = p[0].y - fJ;
        p[2].y = p[1].y;
        p[2].x = p[1].x - fF;
        p[3].x = p[2].x;
        p[3].y = p[2].y - fG;
        p[4].x = p[1].x;
        p[4].y = p[1].y - fG;
        p[5].x = p[0].x;
        p[5].y = p[0].y - fW;
        p[6].x = 0 - fO / 2;
        p[6].y = p[0].y - fX;
        p[7].y = p[6].y;
        p[7].x = p[6].x + fO;
        p[8].y = p[5].y;
        p[8].x = p[5].x + fB - (2 * fS);
        p[9].y = p[4].y;
        p[9].x = p[4].x + fB;
        p[10].y = p[3].y;
        p[10].x = p[3].x + fB + (2 * fF);
        p[11].y = p[2].y;
        p[11].x = p[2].x + fB + (2 * fF);
        p[12].y = p[1].y;
        p[12].x = p[1].x + fB;
        p[13].y = p[0].y;
        p[13].x = p[0].x + fB - (2 * fS);

        // p9 to p12 only feed the mark points, because the mirror call below receives just the
        // left-hand points p1 to p4.
        AddPolyLine(new List<Point2D>() { p[5], p[6], p[7], p[8] });
        AddLine(p[0], p[13]);
        AddMirrorXPolyLine(new List<Point2D>() { p[1], p[2], p[3], p[4] }, 0);

        p[25].x = 0;
        p[25].y = 0 - fE;
        // The circle of diameter d3 is centred on x = 0 at height -E, and p25 is not marked.
        AddCircle(p[25], fd3 / 2);

        // This band is M high and spans x = -B/2 to -C/2. Its lower edge p16/p17 lies 2 above p0's
        // height V - E.
        p[14].x = 0 - fB / 2;
        p[14].y = 0 - fE + fV + 2 + fM;
        p[15].x = 0 - fC / 2;
        p[15].y = p[14].y;
        p[16].x = p[15].x;
        p[16].y = p[15].y - fM;
        p[17].x = p[14].x;
        p[17].y = p[16].y;
        AddMirrorXPolyLine(new List<Point2D>() { p[14], p[15], p[16], p[17] }, 0);


        // Short lines run from the centre line to S inside the band's outer edge, one at the
        // band's top and one at its bottom.
        p[18].x = 0;
        p[18].y = p[14].y;
        p[19].x = p[14].x + fS;
        p[19].y = p[14].y;
        p[20].x = p[18].x;
        p[20].y = p[17].y;
        p[21].x = p[19].x;
        p[21].y = p[20].y;
        AddMirrorXLine(p[18], p[19], 0);
        AddMirrorXLine(p[20], p[21], 0);

        // This open rectangle is S wide and H high, standing on the level of p5, from x = -B/2 to
        // -B/2 + S.
        p[30].x = p[4].x;
        p[30].y = p[5].y;
        p[31].x = p[30].x;
        p[31].y = p[30].y + fH;
        p[33].x = p[5].x;
        p[33].y = p[31].y;
        AddMirrorXPolyLine(new List<Point2D>() { p[33], p[5], p[30], p[31] }, 0);


        // The arc centre lies Ri right of p33. The inner arc runs from angle 0 at p36 to π at p33,
        // so the line p33–p36 is its diameter. The outer arc, of radius Ri + S, starts at 45
        // degrees, where line p32–p34 joins it to the inner arc.
        p[35].x = p[33].x + fRi;
        p[35].y = p[33].y;
        p[32].x = p[35].x + (fRi + fS) * calcUnit.calcUnit.Cos360(45);
        p[32].y = p[35].y + (fRi + fS) * calcUnit.calcUnit.Sin360(45);
        p[34].x = p[35].x + (fRi) * calcUnit.calcUnit.Cos360(45);
        p[34].y = p[35].y + (fRi) * calcUnit.calcUnit.Sin360(45);
        p[36].x = p[35].x + (fRi);
        p[36].y = p[35].y;
        AddMirrorXLine(p[32], p[34], 0);
        AddMirrorXArc(p[35], fRi, 0, Math.PI, 0);
        AddMirrorXArc(p[35], fRi + fS, calcUnit.calcUnit.Rad(45), Math.PI, 0);
        AddMirrorXLine(p[33], p[36], 0);


        Origin.x = 0;
        Origin.y = 0;
        for (int i = 0; i <= 21; i++)
          AddMarkPoint(Origin, p[i], "p" + i);
        for (int i = 30; i <= 36; i++)
          AddMarkPoint(Origin, p[i], "p" + i);

      }
      else // section
      {
        // Section heights match the front view: p0 is at V - E - X like p6, p2 at V - E - W like
        // p5, p7 at V - E - J - G like p4, p14 at V - E like p0, and p11 at V - E + 2 + M like the
        // band top.
        p[0].x = 0;
        p[0].y = 0 - fE + fV - fX;

        p[1].x = p[0].x - fU / 2;
        p[1].y = p[0].y;

        p[2].x = p[1].x;
        p[2].y = p[1].y + fX - fW;

        p[3].x = p[0].x;
        p[3].y = p[2].y;

        p[4].x = p[3].x - fD / 2;
        p[4].y = p[3].y;

        p[5].x = p[4].x;
        // p5 rises H + Ri + S above p4, which is the open rectangle's height plus the outer arc
        // radius.
        p[5].y = p[4].y + fH + fRi + fS;

        p[6].x = p[0].x;
        p[6].y = p[5].y;

        p[7].x = p[0].x;
        p[7].y = p[0].y + fX - fJ - fG;

        p[8].x = p[1].x;
        p[8].y = p[7].y;
        p[9].x = p[8].x;
        p[9].y = p[8].y + fG;

        p[10].x = p[7].x;
        p[10].y = p[9].y;
        p[11].x = p[9].x;
        p[11].y = p[9].y + fJ + 2 + fM;

        p[12].x = p[10].x;
        p[12].y = p[11].y;
        p[13].x = p[12].x;
        // p13 sits halfway down the band and is the centre of the circle of diameter M.
        p[13].y = p[12].y - fM / 2;
        p[14].x = p[9].x;
        p[14].y = p[9].y + fJ;
        p[15].x = p[10].x;
        p[15].y = p[14].y;

        AddMirrorXPolyLine(new List<Point2D>() { p[0], p[1], p[2] }, 0);
        AddMirrorXPolyLine(new List<Point2D>() { p[3], p[4], p[5], p[6] }, 0);
        AddMirrorXPolyLine(new List<Point2D>() { p[7], p[8], p[9], p[10] }, 0);
        AddMirrorXPolyLine(new List<Point2D>() { p[9], p[11], p[12] }, 0);
        AddMirrorXLine(p[14], p[15], 0);
        AddCircle(p[13], fM / 2);

        Origin.x = 0;
        Origin.y = 0;
        for (int i = 0; i <= 15; i++)
          AddMarkPoint(Origin, p[i], "p" + i);

      }
    }

    #endregion Protected Methods

    #region Public Classes

    public class Creator : PartCreatorBase, IPartCreatorFromType
    {
      public override bool IsResponsibleFor(string PartNo)
      {
        return PartNo.StartsWith("78");
      }

      public IPart Create(IPartFactory PartFactory, ICreateParameter Parameter)
      {
        // Returns null rather than throwing for a type number that does not start with "78".
        if (!this.IsResponsibleFor(Parameter.TypeNo))
          return null;

        return new TTyp78(PartFactory, Parameter);
      }
    }

    #endregion Public Classes
  }
}
