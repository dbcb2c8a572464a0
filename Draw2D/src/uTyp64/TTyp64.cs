/*
 * Draws a two-dimensional outline of a part from a table of dimensions, in either a front view or
 * a second view. MapDimsToProperties copies the dimension entries into private fields, which
 * GenerateElements reads, so the mapping must have run first. GenerateElements builds the corner
 * points of one half of the outline, rounds corners with radius R through calcUnit.abrunden, and
 * mirrors points relative to pP10 through GetSpiegelXPunkt. It then draws lines and arcs with
 * pP0.x as the axis argument and records named mark points relative to the origin. The nested
 * Creator builds the part for type numbers beginning with "64", since the constructor is private.
 */
using Draw2D;
using Interface2D;
using System;
using System.Windows;
using uPart;
using uTypes;
using calcUnit;
using uIntTyp64;
using uPartInterfaces;

namespace uTyp64
{
  //=========================================================================

  public class TTyp64 : TPart, ITyp64
  {
    /// <summary>
    /// Outline dimensions, filled only by MapDimsToProperties; every value is read from the
    /// dimension entry of the same name.
    /// </summary>
    private double fD2;
    private double fA;
    private double fB;
    private double fC;
    private double fD;
    private double fL;
    private double fL1;
    private double fR;

    //----------------------------------------------------------------------------

    private TTyp64(Draw2D.IPartFactory PartFactory, Draw2D.ICreateParameter Parameter)
    : base(PartFactory, Parameter)
    {

    }

    //----------------------------------------------------------------------------

    public double D2 { get { return fD2; } }
    public double A { get { return fA; } }
    public double B { get { return fB; } }
    public double C { get { return fC; } }
    public double D { get { return fD; } }
    public double L { get { return fL; } }
    public double L1 { get { return fL1; } }
    public double R { get { return fR; } }

    //----------------------------------------------------------------------------

    protected override void MapDimsToProperties()
    {
      // The type number comes from the "Typ" entry, and fE is set to 0 rather than read from a
      // dimension.
      fTypeNo = Dims["Typ"].AsString;
      fE = 0;

      fD2 = Dims["D2"].AsFloat;
      // Single-letter dimensions are looked up with a char key and the two-letter ones with a
      // string key.
      fA = Dims['A'].AsFloat;
      fB = Dims['B'].AsFloat;
      fC = Dims['C'].AsFloat;
      fD = Dims['D'].AsFloat;
      fL = Dims['L'].AsFloat;
      fL1 = Dims["L1"].AsFloat;
      fR = Dims['R'].AsFloat;
    }

    //----------------------------------------------------------------------------

    protected override void GenerateElements()
    {
      // The base elements are generated first, and this part's geometry is added after them.
      base.GenerateElements();

      Point2D pP0 = new Point2D(), pP1 = new Point2D(), pP2 = new Point2D(), pP3 = new Point2D(), pP4 = new Point2D(), pP5 = new Point2D();
      Point2D pP6 = new Point2D(), pP7 = new Point2D(), pP8 = new Point2D(), pP10 = new Point2D();
      Point2D pP11 = new Point2D(), pP12 = new Point2D(), pP13 = new Point2D(), pP14 = new Point2D(), pP15 = new Point2D();
      Point2D pP16 = new Point2D(), pP17 = new Point2D(), pP18 = new Point2D(), pP19 = new Point2D(), pP20 = new Point2D();
      Point2D pP21 = new Point2D(), pP22 = new Point2D(), pP23 = new Point2D();
      Point2D pP27 = new Point2D(), pP28 = new Point2D(), pP29 = new Point2D(), pP30 = new Point2D();
      Point2D pP31 = new Point2D(), pP32 = new Point2D(), pP33 = new Point2D(), pP34 = new Point2D(), pP35 = new Point2D();
      Point2D pP36 = new Point2D(), pP37 = new Point2D(), pP38 = new Point2D(), pP39 = new Point2D(), pP40 = new Point2D();
      Point2D pP42 = new Point2D();
      Point2D pP46 = new Point2D(), pP47 = new Point2D();
      Point2D pP62 = new Point2D();
      Point2D pDummy = new Point2D();

      pP0.x = 0;
      // The origin sits on the bottom edge of the outline, and pP0 on the top edge at height B/2.
      // For example, B = 40 gives pP0 = (0, 20).
      pP0.y = 0 + (fB / 2);

      pP62.x = 0;
      pP62.y = 0;
      // pP62 stays at (0, 0) and serves as the reference point for every mark point below.
      AddMarkPoint(pP62, pP0, "pBasis");

      if (viewMode == Interface2D.Views.Front)
      {
        // In the front view, pP1–pP2 is the outer edge at x = A/2 and pP3–pP4 the edge at x = D/2,
        // running down by C. With A = 60, B = 40, C = 15 and D = 30, this gives pP1 = (30, 20),
        // pP2 = (30, 0), pP3 = (15, 20) and pP4 = (15, 5).
        pP1.x = pP0.x + (fA / 2);
        pP1.y = pP0.y;
        pP2.x = pP1.x;
        pP2.y = pP1.y - (fB / 2);

        pP3.x = pP0.x + (fD / 2);
        pP3.y = pP0.y;
        pP4.x = pP3.x;
        pP4.y = pP3.y - fC;

        pP5.x = pP0.x;
        pP5.y = pP4.y;

        pP10.x = pP0.x;
        pP10.y = pP2.y;

        // pP11 lies L1 inside the outer edge on the bottom line, and pP12 lies straight above it
        // at the height of pP4.
        pP11.x = pP0.x + (fA / 2) - fL1;
        pP11.y = pP10.y;

        pP12.x = pP11.x;
        pP12.y = pP5.y;

        pP13.x = pP0.x;
        // The centre line runs from 20 above the top edge to B + 20 below it. With B = 40 it spans
        // y = 40 to y = -40.
        pP13.y = pP0.y + 20;

        pP14.x = pP0.x;
        pP14.y = pP0.y - fB - 20;

        // Rundung Katheten zusammenwachsen lassen
        calcUnit.calcUnit.abrunden(pP0, pP1, pP2, pP1, fR, ref pDummy, ref pP6, ref pP7, ref pP8);
        calcUnit.calcUnit.abrunden(pP0, pP3, pP4, pP3, fR, ref pDummy, ref pP15, ref pP16, ref pP17);
        calcUnit.calcUnit.abrunden(pP5, pP4, pP3, pP4, fR, ref pDummy, ref pP18, ref pP19, ref pP20);

        // Each needed point is mirrored relative to pP10, and the copy is kept in a separate
        // variable, so both sets of points can be drawn and marked.
        calcUnit.calcUnit.GetSpiegelXPunkt(pP10, pP0, ref pP27);
        calcUnit.calcUnit.GetSpiegelXPunkt(pP10, pP6, ref pP28);
        calcUnit.calcUnit.GetSpiegelXPunkt(pP10, pP7, ref pP29);
        calcUnit.calcUnit.GetSpiegelXPunkt(pP10, pP8, ref pP30);
        calcUnit.calcUnit.GetSpiegelXPunkt(pP10, pP15, ref pP31);
        calcUnit.calcUnit.GetSpiegelXPunkt(pP10, pP16, ref pP32);
        calcUnit.calcUnit.GetSpiegelXPunkt(pP10, pP17, ref pP33);
        calcUnit.calcUnit.GetSpiegelXPunkt(pP10, pP18, ref pP34);
        calcUnit.calcUnit.GetSpiegelXPunkt(pP10, pP19, ref pP35);
        calcUnit.calcUnit.GetSpiegelXPunkt(pP10, pP20, ref pP36);
        calcUnit.calcUnit.GetSpiegelXPunkt(pP10, pP1, ref pP46);
        calcUnit.calcUnit.GetSpiegelXPunkt(pP10, pP5, ref pP40);
        calcUnit.calcUnit.GetSpiegelXPunkt(pP10, pP12, ref pP47);

        SetLayerColorLineTyp(Draw2D.LineTypes.FOR_PARTLINES);

        // left one half of bolt
        AddMirrorXLine(pP0, pP6, pP0.x);
        AddMirrorXLine(pP27, pP28, pP0.x);
        AddMirrorXArcCenter2Points(pP8, pP7, pP6, pP0.x);
        AddMirrorXArcCenter2Points(pP30, pP28, pP29, pP0.x);

        AddMirrorXLine(pP16, pP19, pP0.x);
        AddMirrorXLine(pP32, pP35, pP0.x);
        AddMirrorXArcCenter2Points(pP17, pP16, pP15, pP0.x);
        AddMirrorXArcCenter2Points(pP33, pP31, pP32, pP0.x);

        AddMirrorXLine(pP7, pP29, pP0.x);
        AddMirrorXLine(pP18, pP5, pP0.x);
        AddMirrorXLine(pP34, pP40, pP0.x);
        AddMirrorXArcCenter2Points(pP20, pP18, pP19, pP0.x);
        AddMirrorXArcCenter2Points(pP36, pP35, pP34, pP0.x);

        AddMirrorXLine(pP12, pP47, pP0.x);

        // The line type is switched only after all part lines are drawn, so the centre line alone
        // gets the centre-line style.
        SetLayerColorLineTyp(Draw2D.LineTypes.FOR_CENTERLINES);
        AddLine(pP13, pP14);
      } // View1
      else // View2
      {
        // In the second view, pP1–pP2 is the edge at x = D/2, running down by C, and a shoulder
        // leads out to x = L/2. pP4 sits L/2 below the top, and pP5 sits on the bottom line.
        pP1.x = pP0.x + (fD / 2);
        pP1.y = pP0.y;
        pP2.x = pP1.x;
        pP2.y = pP1.y - fC;

        pP3.x = pP0.x + fL / 2;
        pP3.y = pP2.y;
        pP4.x = pP3.x;
        pP4.y = pP0.y - fL / 2;
        pP5.x = pP4.x;
        pP5.y = pP0.y - (fB / 2);

        pP10.x = pP0.x;
        pP10.y = pP5.y;

        // pP12 is the centre of the arc from pP4 to pP0, and both points lie L/2 from it. With B =
        // 40 and L = 30, pP12 = (0, 5), pP4 = (15, 5) and pP0 = (0, 20).
        pP12.x = pP0.x;
        pP12.y = pP4.y;

        pP13.x = pP0.x;
        pP13.y = pP0.y + 20;

        pP14.x = pP0.x;
        pP14.y = pP0.y - fB - 20;

        // Rundung Katheten zusammenwachsen lassen
        calcUnit.calcUnit.abrunden(pP0, pP1, pP2, pP1, fR, ref pDummy, ref pP6, ref pP7, ref pP8);
        // Only the corners at pP1 and pP2 are rounded here; pP3 and pP4 stay sharp corners.
        calcUnit.calcUnit.abrunden(pP3, pP2, pP1, pP2, fR, ref pDummy, ref pP21, ref pP22, ref pP23);

        calcUnit.calcUnit.GetSpiegelXPunkt(pP10, pP0, ref pP27);
        calcUnit.calcUnit.GetSpiegelXPunkt(pP10, pP6, ref pP28);
        calcUnit.calcUnit.GetSpiegelXPunkt(pP10, pP7, ref pP29);
        calcUnit.calcUnit.GetSpiegelXPunkt(pP10, pP8, ref pP30);
        calcUnit.calcUnit.GetSpiegelXPunkt(pP10, pP21, ref pP35);
        calcUnit.calcUnit.GetSpiegelXPunkt(pP10, pP22, ref pP36);
        calcUnit.calcUnit.GetSpiegelXPunkt(pP10, pP23, ref pP37);
        calcUnit.calcUnit.GetSpiegelXPunkt(pP10, pP3, ref pP38);
        calcUnit.calcUnit.GetSpiegelXPunkt(pP10, pP4, ref pP39);
        calcUnit.calcUnit.GetSpiegelXPunkt(pP10, pP12, ref pP42);

        SetLayerColorLineTyp(Draw2D.LineTypes.FOR_PARTLINES);

        // left one half of bolt
        AddMirrorXLine(pP0, pP6, pP0.x);
        AddMirrorXArcCenter2Points(pP8, pP7, pP6, pP0.x);
        AddMirrorXLine(pP27, pP28, pP0.x);
        AddMirrorXArcCenter2Points(pP30, pP28, pP29, pP0.x);

        AddMirrorXLine(pP7, pP22, pP0.x);
        AddMirrorXArcCenter2Points(pP23, pP21, pP22, pP0.x);
        AddMirrorXLine(pP29, pP36, pP0.x);
        AddMirrorXArcCenter2Points(pP37, pP36, pP35, pP0.x);

        AddMirrorXLine(pP21, pP3, pP0.x);
        AddMirrorXLine(pP35, pP38, pP0.x);
        AddMirrorXLine(pP4, pP39, pP0.x);

        // The arc through pP4 and pP0 is drawn around pP12, and the second arc is drawn around its
        // mirrored copy pP42 through pP27 and pP39.
        AddMirrorXArcCenter2Points(pP12, pP4, pP0, pP0.x);
        AddMirrorXArcCenter2Points(pP42, pP27, pP39, pP0.x);

        SetLayerColorLineTyp(Draw2D.LineTypes.FOR_CENTERLINES);
        AddLine(pP13, pP14);
      } // View2

      // These six marks are shared by both views. pP10 is stored under the label "p6", not "p5".
      AddMarkPoint(pP62, pP1, "p1");
      AddMarkPoint(pP62, pP2, "p2");
      AddMarkPoint(pP62, pP3, "p3");
      AddMarkPoint(pP62, pP4, "p4");
      AddMarkPoint(pP62, pP5, "p5");
      AddMarkPoint(pP62, pP10, "p6");

      if (viewMode == Interface2D.Views.Front)
      {
        // pP11 is computed only in the front view, so it is marked only there. The labels with
        // "_S" belong to the mirrored copies.
        AddMarkPoint(pP62, pP11, "p7");
        AddMarkPoint(pP62, pP12, "p8");
        AddMarkPoint(pP62, pP13, "p20");
        AddMarkPoint(pP62, pP14, "p21");
        AddMarkPoint(pP62, pDummy, "pDummy");

        AddMarkPoint(pP62, pP27, "pBasis_S");
        AddMarkPoint(pP62, pP40, "p5_S");

        AddMarkPoint(pP62, pP6, "p1_1");
        AddMarkPoint(pP62, pP7, "p1_2");
        AddMarkPoint(pP62, pP8, "p1m");
        AddMarkPoint(pP62, pP15, "p3_1");
        AddMarkPoint(pP62, pP16, "p3_2");
        AddMarkPoint(pP62, pP17, "p3m");
        AddMarkPoint(pP62, pP18, "p4_1");
        AddMarkPoint(pP62, pP19, "p4_2");
        AddMarkPoint(pP62, pP20, "p4m");

        AddMarkPoint(pP62, pP46, "p1_S");
        AddMarkPoint(pP62, pP47, "p8_S");
        AddMarkPoint(pP62, pP28, "p1_1_S");
        AddMarkPoint(pP62, pP29, "p1_2_S");
        AddMarkPoint(pP62, pP30, "p1m_S");
        AddMarkPoint(pP62, pP31, "p3_1_S");
        AddMarkPoint(pP62, pP32, "p3_2_S");
        AddMarkPoint(pP62, pP33, "p3m_S");
        AddMarkPoint(pP62, pP34, "p4_1_S");
        AddMarkPoint(pP62, pP35, "p4_2_S");
        AddMarkPoint(pP62, pP36, "p4m_S");
      }
      else  // View2
      {
        // The second view marks a different set of labels, such as "pM1" for the arc centre pP12.
        AddMarkPoint(pP62, pP13, "p20");
        AddMarkPoint(pP62, pP14, "p21");

        AddMarkPoint(pP62, pP12, "pM1");

        AddMarkPoint(pP62, pDummy, "pDummy");

        AddMarkPoint(pP62, pP27, "pBasis_S");
        AddMarkPoint(pP62, pP6, "p1_1");
        AddMarkPoint(pP62, pP7, "p1_2");
        AddMarkPoint(pP62, pP8, "p1m");
        AddMarkPoint(pP62, pP21, "p2_1");
        AddMarkPoint(pP62, pP22, "p2_2");
        AddMarkPoint(pP62, pP23, "p2m");

        AddMarkPoint(pP62, pP35, "p2_1_S");
        AddMarkPoint(pP62, pP36, "p2_2_S");
        AddMarkPoint(pP62, pP37, "p2m_S");
        AddMarkPoint(pP62, pP38, "p3_S");
        AddMarkPoint(pP62, pP39, "p4_S");
        AddMarkPoint(pP62, pP42, "pM1_S");

        AddMarkPoint(pP62, pP28, "p1_1_S");
        AddMarkPoint(pP62, pP29, "p1_2_S");
        AddMarkPoint(pP62, pP30, "p1m_S");
      }
    } // GenerateElements;

    //============================================================================

    public class Creator : Draw2D.PartCreatorBase, Draw2D.IPartCreatorFromType
    {
      public override bool IsResponsibleFor(string PartNo)
      {
        // Any type number that starts with "64" matches, whatever follows it.
        return PartNo.StartsWith("64");
      }

      public uPartInterfaces.IPart Create(Draw2D.IPartFactory PartFactory, Draw2D.ICreateParameter Parameter)
      {
        // If the type number in the parameters does not start with "64", the method returns null
        // instead of building a part.
        if (!IsResponsibleFor(Parameter.TypeNo))
          return null;

        return new TTyp64(PartFactory, Parameter);
      }
    }
  } // class TTyp64
} // namespace uTyp64
