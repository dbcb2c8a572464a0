/*
 * Turns one part's table dimensions into a 2D outline drawing. MapDimsToProperties copies the
 * named Dims entries into fields, and GenerateElements reads those fields to build points and add
 * lines, arcs, a centerline and named mark points. When fL is above 0, viewMode picks between two
 * flanged profiles. In each profile, one half is built and the other half is derived through
 * GetSpiegelXPunkt. When fL is 0 or less, a plain rectangle with cut corners is drawn for any
 * view. The nested Creator is the only code that can construct the class, and only for type
 * numbers starting with "62".
 */
using Interface2D;
using System;
using uIntTyp62;
using uPart;
using uPartInterfaces;
using uTypes;
using calcUnit;
using Draw2D;

namespace uTyp62
{
  public class TTyp62 : TPart, ITyp62
  {
    #region Variables

    /// <summary>
    /// Dimension values filled by MapDimsToProperties; until it runs they hold the double default
    /// 0, and GenerateElements would then take the fL &lt;= 0 branch.
    /// </summary>
    double fA;
    double fB;
    double fC;
    double fDe;
    double fSchw;
    double fF;
    double fL1;
    /// <summary>
    /// Selects the drawing in GenerateElements: above 0 gives a flanged profile, 0 or less gives
    /// the cut-corner rectangle.
    /// </summary>
    double fL;
    double fR;
    double fR1;
    double fS;
    double fX;
    double fKAS1;
    double fKAS2;
    double fGewicht;

    #endregion

    /*#####################################################################################*/

    #region Constructor

    //constructor of detail class
    private TTyp62(IPartFactory PartFactory, ICreateParameter Parameter)
      : base(PartFactory, Parameter)
    {
    }
    #endregion

    /*#####################################################################################*/
    #region public functions and properties

    public double A
    {
      get
      {
        return fA;
      }
    }
    public double B
    {
      get
      {
        return fB;
      }
    }
    public double C
    {
      get
      {
        return fC;
      }
    }
    public double De
    {
      get
      {
        return fDe;
      }
    }
    public double Schw
    {
      get
      {
        return fSchw;
      }
    }
    public double F
    {
      get
      {
        return fF;
      }
    }
    public double L1
    {
      get
      {
        return fL1;
      }
    }
    public double L
    {
      get
      {
        return fL;
      }
    }
    public double R
    {
      get
      {
        return fR;
      }
    }
    public double R1
    {
      get
      {
        return fR1;
      }
    }
    public double S
    {
      get
      {
        return fS;
      }
    }
    public double X
    {
      get
      {
        return fX;
      }
    }
    public double KAS1
    {
      get
      {
        return fKAS1;
      }
    }
    public double KAS2
    {
      get
      {
        return fKAS2;
      }
    }
    public double Gewicht
    {
      get
      {
        return fGewicht;
      }
    }
    #endregion

    #region protected functions

    /// <summary>
    /// Reads every dimension by key, some by single char and some by string, including the base
    /// fields fTypeNo and fE. GenerateElements reads these fields, so this must run before it for
    /// the drawing to use real sizes.
    /// </summary>
    protected override void MapDimsToProperties()
    {
      fTypeNo = Dims["Typ"].AsString;
      fE = Dims['E'].AsFloat;
      fA = Dims['A'].AsFloat;
      fB = Dims['B'].AsFloat;
      fC = Dims['C'].AsFloat;
      fDe = Dims["De"].AsFloat;
      fSchw = Dims["Schw"].AsFloat;
      fF = Dims['F'].AsFloat;
      fL1 = Dims["L1"].AsFloat;
      fL = Dims['L'].AsFloat;
      fR = Dims['R'].AsFloat;
      fR1 = Dims["R1"].AsFloat;
      fS = Dims['S'].AsFloat;
      fX = Dims['X'].AsFloat;
      fKAS1 = Dims["KAS1"].AsFloat;
      fKAS2 = Dims["KAS2"].AsFloat;
      fGewicht = Dims["Gewicht"].AsFloat;
    }

    /// <summary>
    /// Builds all geometry around pBasis at (0, B/2), so the part spans y = B/2 down to y = -B/2.
    /// Every element is added after the base call.
    /// </summary>
    protected override void GenerateElements()
    {
      base.GenerateElements();

      Point2D pBasis = new Point2D();
      Point2D p1 = new Point2D();
      Point2D p2 = new Point2D();
      Point2D p3 = new Point2D();
      Point2D p4 = new Point2D();
      Point2D p5 = new Point2D();
      Point2D p6 = new Point2D();
      Point2D p7 = new Point2D();
      Point2D p8 = new Point2D();

      Point2D p20 = new Point2D();
      Point2D p21 = new Point2D();
      Point2D pM1 = new Point2D();
      Point2D p10 = new Point2D();
      Point2D p11 = new Point2D();
      Point2D p12 = new Point2D();
      Point2D p13 = new Point2D();

      Point2D p6_1 = new Point2D();
      Point2D p6_2 = new Point2D();
      Point2D p6m = new Point2D();
      Point2D pDummy = new Point2D();
      Point2D p1_1 = new Point2D();
      Point2D p1_2 = new Point2D();
      Point2D p1m = new Point2D();
      // Fixed radius used to round the inner corner at p6 in the side view, independent of any
      // dimension.
      double R6;

      Point2D p6_S = new Point2D();
      Point2D p10_S = new Point2D();
      Point2D p11_S = new Point2D();
      Point2D p12_S = new Point2D();
      Point2D p13_S = new Point2D();

      Point2D p6m_S = new Point2D();
      Point2D p6_2_S = new Point2D();
      Point2D p6_1_S = new Point2D();
      Point2D p8_S = new Point2D();
      Point2D p3_S = new Point2D();
      Point2D pM1_S = new Point2D();
      Point2D pBasis_S = new Point2D();
      Point2D p1_1_S = new Point2D();
      Point2D p1_2_S = new Point2D();
      Point2D p2_S = new Point2D();
      Point2D p1m_S = new Point2D();
      Point2D p4_S = new Point2D();
      Point2D p5_S = new Point2D();

      Point2D pM2 = new Point2D(), pM2_S = new Point2D();
      double AlphaAB, hAB;
      Point2D pm = new Point2D();

      R6 = 2d;
      pBasis.x = 0d;
      pBasis.y = fB / 2d;
      pm.x = 0d;
      pm.y = 0d;
      // pm is the origin (0, 0) and is passed as the first argument of every AddMarkPoint, so each
      // mark is named relative to the same point.
      AddMarkPoint(pm, pBasis, "pBasis");

      if (fL > 0)
      {
        // The side view rounds p1 with fR1 and p6 with R6 and draws a lengthwise cut. The other
        // view uses a quarter arc of radius fL/2.
        if (viewMode == Views.Side)
        {
          /* Aussenflansch */
          p1.x = pBasis.x + fDe / 2d;
          p1.y = pBasis.y;

          p2.x = p1.x;
          p2.y = p1.y - fC;

          p3.x = pBasis.x + fA / 2d;
          p3.y = p2.y;

          p4.x = p3.x - fR;
          p4.y = p3.y + fR;

          p5.x = p3.x;
          // p5.y works out to 0, halfway down the part. It is the reference passed to every
          // GetSpiegelXPunkt call here, and the centerline p20–p21 runs from B/2+20 to -B/2-20,
          // symmetric about it.
          p5.y = pBasis.y - fB / 2d;

          p6.x = p3.x - fL1;
          p6.y = p3.y;

          p7.x = p6.x;
          p7.y = p5.y;

          /* Innenflansch */
          p8.x = pBasis.x;
          p8.y = p3.y;

          /* Loechkreis */
          pM1.x = p4.x;
          // pM1 lies at p3's height but fR inward in x, the same x as p4.
          pM1.y = p3.y;

          /* Mittellinie */
          p20.x = pBasis.x;
          p20.y = pBasis.y + 20;

          p21.x = pBasis.x;
          p21.y = pBasis.y - fB - 20;

          /* Aussenkontur */
          SetLayerColorLineTyp(LineTypes.FOR_PARTLINES);
          // The outputs p1_1, p1_2 and p1m are drawn further down as lines pBasis–p1_1 and p1_2–p2
          // plus an arc about p1m between p1_2 and p1_1. This replaces the corner at p1 with
          // radius fR1. It runs before p2.y is changed below, but p2.x stays the same.
          calcUnit.calcUnit.abrunden(pBasis, p1, p2, p1, fR1, ref pDummy, ref p1_1, ref p1_2, ref p1m);
          calcUnit.calcUnit.abrunden(p8, p6, p7, p6, R6, ref pDummy, ref p6_1, ref p6_2, ref p6m);

          // With d = p2.x - pM1.x, d·tan(acos(d/fR)) equals √(fR²−d²). This moves p2 onto the
          // circle of radius fR about pM1, e.g. d = 3, fR = 10 gives p2.y = pM1.y + 9.54. If |d| >
          // fR, Math.Acos yields NaN and so does p2.y.
          p2.y = pM1.y + (p2.x - pM1.x) * Math.Tan(Math.Acos((p2.x - pM1.x) / fR));
          /* Aussenkontur: Spiegel */

          calcUnit.calcUnit.GetSpiegelXPunkt(p5, pBasis, ref pBasis_S);
          calcUnit.calcUnit.GetSpiegelXPunkt(p5, p1_1, ref p1_1_S);
          calcUnit.calcUnit.GetSpiegelXPunkt(p5, p1_2, ref p1_2_S);
          calcUnit.calcUnit.GetSpiegelXPunkt(p5, p2, ref p2_S);
          calcUnit.calcUnit.GetSpiegelXPunkt(p5, p1m, ref p1m_S);
          calcUnit.calcUnit.GetSpiegelXPunkt(p5, pM1, ref pM1_S);
          calcUnit.calcUnit.GetSpiegelXPunkt(p5, p3, ref p3_S);
          calcUnit.calcUnit.GetSpiegelXPunkt(p5, p6m, ref p6m_S);
          calcUnit.calcUnit.GetSpiegelXPunkt(p5, p6_2, ref p6_2_S);
          calcUnit.calcUnit.GetSpiegelXPunkt(p5, p6_1, ref p6_1_S);
          calcUnit.calcUnit.GetSpiegelXPunkt(p5, p8, ref p8_S);

          /* Laengsschnitt */

          p10.x = pBasis.x - 0.288675 * fKAS2;
          p10.y = p1.y - fR1;
          p11.x = pBasis.x + 0.288675 * fKAS2;
          p11.y = p10.y;
          p12.x = p10.x;
          // Halfway between pM1 and the moved p2, so it depends on the p2.y update above.
          p12.y = pM1.y + (p2.y - pM1.y) / 2d;
          p13.x = p11.x;
          p13.y = p12.y;

          /* Loechkreis + LS */
          calcUnit.calcUnit.GetSpiegelXPunkt(p5, p6, ref p6_S);
          calcUnit.calcUnit.GetSpiegelXPunkt(p5, p10, ref p10_S);
          calcUnit.calcUnit.GetSpiegelXPunkt(p5, p11, ref p11_S);
          calcUnit.calcUnit.GetSpiegelXPunkt(p5, p12, ref p12_S);
          calcUnit.calcUnit.GetSpiegelXPunkt(p5, p13, ref p13_S);

          /* Aussenkontur + Loechkreis: fuer best. Fall */
          AddMirrorXLine(pBasis, p1_1, pBasis.x);
          AddMirrorXLine(pBasis_S, p1_1_S, pBasis.x);
          AddMirrorXLine(p1_2, p2, pBasis.x);
          AddMirrorXLine(p1_2_S, p2_S, pBasis.x);
          AddMirrorXArcCenter2Points(p1m, p1_2, p1_1, pBasis.x);
          AddMirrorXArcCenter2Points(p1m_S, p1_1_S, p1_2_S, pBasis.x);
          AddMirrorXArcCenter2Points(pM1, p3, p2, pBasis.x);
          AddMirrorXArcCenter2Points(pM1_S, p2_S, p3_S, pBasis.x);

          /* Aussenkontur + Loechkreis: fuer andern Fall */
          calcUnit.calcUnit.GetKreisMittelpunkt(fR, p2, p6, p3, ref pM2);
          calcUnit.calcUnit.GetSpiegelXPunkt(p5, pM2, ref pM2_S);
          AddMirrorXArcCenter2Points(pM2, p2, p6, pBasis.x);
          AddMirrorXArcCenter2Points(pM2_S, p6_S, p2_S, pBasis.x);

          /* Aussenkontur + Loechkreis: Uebrig */
          AddMirrorXLine(p3, p3_S, pBasis.x);
          AddMirrorXLine(p8, p6_1, pBasis.x);
          AddMirrorXLine(p8_S, p6_1_S, pBasis.x);
          AddMirrorXLine(p6_2, p6_2_S, pBasis.x);
          AddMirrorXArcCenter2Points(p6m, p6_2, p6_1, pBasis.x);
          AddMirrorXArcCenter2Points(p6m_S, p6_1_S, p6_2_S, pBasis.x);

          /* Aussenkontur + Loechkreis: uebrig */
          AddLine(p10, p12);
          AddLine(p11, p13);
          AddLine(p12, p13);
          AddMirrorXLine(p13, p6, pBasis.x);
          AddLine(p10_S, p12_S);
          AddLine(p11_S, p13_S);
          AddLine(p12_S, p13_S);
          AddMirrorXLine(p13_S, p6_S, pBasis.x);

          /* Mittellinie */
          SetLayerColorLineTyp(LineTypes.FOR_CENTERLINES);
          AddLine(p20, p21);

          /* DXF-Referenzpunkte */
          AddMarkPoint(pm, p1, "p1");
          AddMarkPoint(pm, p2, "p2");
          AddMarkPoint(pm, p3, "p3");
          AddMarkPoint(pm, p4, "p4");
          AddMarkPoint(pm, p5, "p5");
          AddMarkPoint(pm, p6, "p6");
          AddMarkPoint(pm, p7, "p7");
          AddMarkPoint(pm, p8, "p8");
          AddMarkPoint(pm, p20, "p20");
          AddMarkPoint(pm, p21, "p21");
          AddMarkPoint(pm, pM1, "pM1");
          AddMarkPoint(pm, p10, "p10");
          AddMarkPoint(pm, p11, "p11");
          AddMarkPoint(pm, p12, "p12");
          AddMarkPoint(pm, p13, "p13");
          AddMarkPoint(pm, p6_1, "p6_1");
          AddMarkPoint(pm, p6_2, "p6_2");
          AddMarkPoint(pm, p6m, "p6m");
          AddMarkPoint(pm, pDummy, "pDummy");
          AddMarkPoint(pm, p1_1, "p1_1");
          AddMarkPoint(pm, p1_2, "p1_2");
          AddMarkPoint(pm, p1m, "p1m");
          AddMarkPoint(pm, p6_S, "p6_S");
          AddMarkPoint(pm, p10_S, "p10_S");
          AddMarkPoint(pm, p11_S, "p11_S");
          AddMarkPoint(pm, p12_S, "p12_S");
          AddMarkPoint(pm, p13_S, "p13_S");
          AddMarkPoint(pm, p6m_S, "p6m_S");
          AddMarkPoint(pm, p6_2_S, "p6_2_S");
          AddMarkPoint(pm, p6_1_S, "p6_1_S");
          AddMarkPoint(pm, p8_S, "p8_S");
          AddMarkPoint(pm, p3_S, "p3_S");
          AddMarkPoint(pm, pM1_S, "pM1_S");
          AddMarkPoint(pm, pBasis_S, "pBasis_S");
          AddMarkPoint(pm, p1_1_S, "p1_1_S");
          AddMarkPoint(pm, p1_2_S, "p1_2_S");
          AddMarkPoint(pm, p2_S, "p2_S");
          AddMarkPoint(pm, p1m_S, "p1m_S");
          AddMarkPoint(pm, pM2, "pM2");
          AddMarkPoint(pm, pM2_S, "pM2_S");
        }
        else
        {
          /* Aussenflansch */
          p1.x = pBasis.x + fKAS2 / 2d;
          p1.y = pBasis.y;

          p2.x = pBasis.x + fL / 2d;
          p2.y = pBasis.y - fC;

          p3.x = p1.x;
          // The line p3–p2 rises by exactly what it runs: fL = 40 and fKAS2 = 20 give p3 = (10,
          // p2.y − 10) and p2 = (20, p2.y), a 45° edge.
          p3.y = p2.y + fKAS2 / 2d - fL / 2d;

          // AlphaAB equals the side view's d = p2.x - pM1.x. So hAB equals the √(fR²−d²) that the
          // side view adds to p2.y, and p5 lands at the same height in both views. |AlphaAB| > fR
          // makes hAB NaN.
          AlphaAB = (fDe / 2d) - (fA / 2d - fR);
          hAB = Math.Sqrt(Math.Pow(fR, 2) - Math.Pow(AlphaAB, 2));

          p5.x = pBasis.x;
          p5.y = p2.y + hAB;

          pM1.x = p5.x;
          // pM1 lies fL/2 below p5 and p4 lies fL/2 to its right, so the arc p4–p5 is a quarter
          // circle of radius fL/2, e.g. 20 for fL = 40.
          pM1.y = p5.y - fL / 2d;

          p4.x = pM1.x + fL / 2d;
          p4.y = pM1.y;

          /* innenflansch */

          p6.x = p2.x;
          p6.y = pBasis.y - fB / 2d;

          p7.x = pBasis.x;
          p7.y = p6.y;

          /* Mittellinie */
          p20.x = pBasis.x;
          p20.y = pBasis.y - fB - 20;

          p21.x = pBasis.x;
          p21.y = pBasis.y + 20;

          /* Aussenkontur */
          calcUnit.calcUnit.abrunden(pBasis, p1, p3, p1, fR1, ref pDummy, ref p1_1, ref p1_2, ref p1m);

          /* Aussenkontur: Spiegel */
          calcUnit.calcUnit.GetSpiegelXPunkt(p6, pBasis, ref pBasis_S);
          calcUnit.calcUnit.GetSpiegelXPunkt(p6, p1_1, ref p1_1_S);
          calcUnit.calcUnit.GetSpiegelXPunkt(p6, p1_2, ref p1_2_S);
          calcUnit.calcUnit.GetSpiegelXPunkt(p6, p1m, ref p1m_S);
          calcUnit.calcUnit.GetSpiegelXPunkt(p6, p2, ref p2_S);
          calcUnit.calcUnit.GetSpiegelXPunkt(p6, p3, ref p3_S);
          calcUnit.calcUnit.GetSpiegelXPunkt(p6, pM1, ref pM1_S);
          calcUnit.calcUnit.GetSpiegelXPunkt(p6, p4, ref p4_S);
          calcUnit.calcUnit.GetSpiegelXPunkt(p6, p5, ref p5_S);

          /* Aussenkontur: fuer best. Fall */
          SetLayerColorLineTyp(LineTypes.FOR_PARTLINES);
          AddMirrorXLine(pBasis, p1_1, pBasis.x);
          AddMirrorXLine(pBasis_S, p1_1_S, pBasis.x);
          AddMirrorXArcCenter2Points(p1m, p1_2, p1_1, pBasis.x);
          AddMirrorXArcCenter2Points(p1m_S, p1_1_S, p1_2_S, pBasis.x);
          AddMirrorXLine(p1_2, p3, pBasis.x);
          AddMirrorXLine(p1_2_S, p3_S, pBasis.x);
          AddMirrorXLine(p3, p2, pBasis.x);
          AddMirrorXLine(p3_S, p2_S, pBasis.x);

          AddMirrorXArcCenter2Points(pM1, p4, p5, pBasis.x);
          AddMirrorXArcCenter2Points(pM1_S, p5_S, p4_S, pBasis.x);
          // This closes the outline across the bottom, from the arc end p4 to its counterpart
          // p4_S.
          AddMirrorXLine(p4, p4_S, pBasis.x);

          /* Mittellinie */
          SetLayerColorLineTyp(LineTypes.FOR_CENTERLINES);
          // Here p20 is the lower end and p21 the upper, the reverse of the side view.
          AddLine(p20, p21);

          /* DXF-Referenzpunkte */
          AddMarkPoint(pm, p1, "p1");
          AddMarkPoint(pm, p2, "p2");
          AddMarkPoint(pm, p3, "p3");
          AddMarkPoint(pm, p4, "p4");
          AddMarkPoint(pm, p5, "p5");
          AddMarkPoint(pm, p6, "p6");
          AddMarkPoint(pm, p7, "p7");
          AddMarkPoint(pm, p20, "p20");
          AddMarkPoint(pm, p21, "p21");
          AddMarkPoint(pm, pM1, "pM1");
          AddMarkPoint(pm, pDummy, "pDummy");
          AddMarkPoint(pm, p1_1, "p1_1");
          AddMarkPoint(pm, p1_2, "p1_2");
          AddMarkPoint(pm, p1m, "p1m");
          AddMarkPoint(pm, p4_S, "p4_S");
          AddMarkPoint(pm, p5_S, "p5_S");
          AddMarkPoint(pm, p3_S, "p3_S");
          AddMarkPoint(pm, pM1_S, "pM1_S");
          AddMarkPoint(pm, pBasis_S, "pBasis_S");
          AddMarkPoint(pm, p1_1_S, "p1_1_S");
          AddMarkPoint(pm, p1_2_S, "p1_2_S");
          AddMarkPoint(pm, p2_S, "p2_S");
          AddMarkPoint(pm, p1m_S, "p1m_S");
        }
      }
      else
      {
        /* Aussenflansch */
        p1.x = pBasis.x - fA / 2d + 2;
        p1.y = pBasis.y;
        p2.x = pBasis.x + fA / 2d - 2;
        p2.y = pBasis.y;
        p3.x = pBasis.x + fA / 2d;
        p3.y = pBasis.y - 2;
        p4.x = p3.x;
        p4.y = pBasis.y - fB + 2;
        p5.x = p2.x;
        p5.y = pBasis.y - fB;
        p6.x = p1.x;
        p6.y = p5.y;
        p7.x = pBasis.x - fA / 2d;
        p7.y = p4.y;
        p8.x = p7.x;
        p8.y = p3.y;

        /* Aussenkontur */
        SetLayerColorLineTyp(LineTypes.FOR_PARTLINES);
        AddLine(p1, p2);
        AddLine(p2, p3);
        AddLine(p3, p4);
        AddLine(p4, p5);
        AddLine(p5, p6);
        AddLine(p6, p7);
        AddLine(p7, p8);
        AddLine(p8, p1);
        // These two lines cross the full width 2 units below the top and 2 units above the bottom,
        // between the cut corners.
        AddLine(p8, p3);
        AddLine(p7, p4);

        /* DXF-Referenzunkte */
        AddMarkPoint(pm, p1, "p1");
        AddMarkPoint(pm, p2, "p2");
        AddMarkPoint(pm, p3, "p3");
        AddMarkPoint(pm, p4, "p4");
        AddMarkPoint(pm, p5, "p5");
        AddMarkPoint(pm, p6, "p6");
        AddMarkPoint(pm, p7, "p7");
        AddMarkPoint(pm, p8, "p8");
      }
    }
    #endregion

    /*#####################################################################################*/
    #region Creator

    //a creator is used to create detail objects that expose IPart 
    //the creator is used and registered at runtime to generate the details
    public class Creator : PartCreatorBase, IPartCreatorFromType
    {
      /// <summary>
      /// Matches any part number starting with "62", e.g. "620" as well as "62". A null PartNo
      /// throws rather than returning false.
      /// </summary>
      public override bool IsResponsibleFor(string PartNo)
      {
        return PartNo.StartsWith("62");
      }


      /// <summary>
      /// Returns null instead of throwing when the type number is not handled. Only this nested
      /// class can reach the private constructor.
      /// </summary>
      public IPart Create(IPartFactory PartFactory, ICreateParameter Parameter)
      {
        if (!IsResponsibleFor(Parameter.TypeNo))
        {
          return null;
        }
        else
        {
          return new TTyp62(PartFactory, Parameter);
        }
      }
    }
    #endregion
  }
}
