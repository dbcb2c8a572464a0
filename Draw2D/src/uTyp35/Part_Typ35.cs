/*
 * Builds the 2D outline of a part from a table of named dimensions, in either a front or a side
 * view. MapDimsToProperties copies each dimension into a private field. GenerateElements then
 * turns those fields into points around a base point at the origin and adds lines, arcs, circles
 * and named mark points. The nested Creator claims six-or-more-character type numbers that start
 * with "35", except those with "09" or "20" as their third and fourth characters, and it is the
 * only code that calls the private constructor.
 */
using System;
using Draw2D;
using uTypes;
using Interface2D;
using uPart;
using uIntTyp35;

namespace uTyp35  {

  public class TTyp35 : TPart, IDraw, uPartInterfaces.IPart, IDebug, ITyp35 {

    // Declaration  -------------------------------------

    private double  fB,   fL,   fI,   fW,   fH,   fPl,  fDa,  fA,    fRg,  fF,    fG,  fC,   fQ,    fGewicht, fPl1, fPl2, fPl3, fPl4,  fRR, fBB;

    /// <summary>
    /// Private, so instances come only from the nested Creator after its type-number check.
    /// </summary>
    private TTyp35 (IPartFactory PartFactory, ICreateParameter Parameter) : base(PartFactory, Parameter) {

    }

    // ---------------------------------------------------------

    public double B  { get { return fB; } }
    public double L  { get { return fL; } }
    public double I  { get { return fI; } }
    public double W  { get { return fW; } }
    public double H  { get { return fH; } }
    public double Pl  { get { return fPl; } }
    public double Da  { get { return fDa; } }
    public double A  { get { return fA; } }
    public double Rg  { get { return fRg; } }
    public double F  { get { return fF; } }
    public double G  { get { return fG; } }
    public double C  { get { return fC; } }
    public double Q  { get { return fQ; } }
    public double Gewicht  { get { return fGewicht; } }

    public double Pl1  { get { return fPl1; } }
    public double Pl2  { get { return fPl2; } }
    public double Pl3  { get { return fPl3; } }
    public double Pl4  { get { return fPl4; } }

    /// <summary>
    /// GenerateElements treats RR (side view) and BB (front view) above zero as a narrower step and
    /// zero or less as "use the outer edge".
    /// </summary>
    public double RR  { get { return fRR; } }

    public double BB { get { return fBB; } }

    protected override void MapDimsToProperties() {
      // Keys are looked up both as single characters and as strings; fE and fTypeNo are not
      // declared in this class, so they come from TPart.
      fTypeNo = Dims["Typ"].AsString;

      fE = Dims['E'].AsFloat;
      fB = Dims['B'].AsFloat;
      fL = Dims['L'].AsFloat;
      fI = Dims['I'].AsFloat;
      fW = Dims['W'].AsFloat;
      fH = Dims['H'].AsFloat;
      fPl   = Dims["Pl"].AsFloat;
      fDa   = Dims["Da"].AsFloat;
      fA   = Dims['A'].AsFloat;
      fRg   = Dims["Rg"].AsFloat;
      fF   = Dims['F'].AsFloat;
      fG   = Dims['G'].AsFloat;
      fC   = Dims['C'].AsFloat;
      fQ   = Dims['Q'].AsFloat;
      fGewicht   = Dims["Gewicht"].AsFloat;
      fPl1  = Dims["Pl1"].AsFloat;
      fPl2  = Dims["Pl2"].AsFloat;
      fPl3  = Dims["Pl3"].AsFloat;
      fPl4  = Dims["Pl4"].AsFloat;

      fBB  = Dims["BB"].AsFloat;
      fRR  = Dims["RR"].AsFloat;
    }




protected override void GenerateElements() {
    base.GenerateElements();

    // Each branch assigns and draws only some of these points, and the side view reuses H and L as
    // center-line ends.
    Point2D             B = new Point2D(), E = new Point2D(), F = new Point2D(), G = new Point2D(), H = new Point2D(), I = new Point2D(), L = new Point2D(), M = new Point2D(), N = new Point2D(), O = new Point2D(), P = new Point2D(), R = new Point2D(), S = new Point2D(), T = new Point2D(), V = new Point2D(), X = new Point2D(), Y = new Point2D(), Z = new Point2D(), a = new Point2D(), ao = new Point2D(), ap = new Point2D(), AA = new Point2D(), AF = new Point2D(), c = new Point2D(), is1 = new Point2D(), CL = new Point2D(), CR = new Point2D();
    double              cra;
    Point2D             p = new Point2D(), pp = new Point2D();

    if ( viewMode == Views.Front ) {
      // cra is 30 degrees in radians and is used only to slope the T–V edge.
      cra = calcUnit.calcUnit.Rad(30.0);
      B.x = 0.0;  B.y = 0.0;
      // pp stays fixed at fE/2 below the base point and is passed as the first argument to every
      // mark point.
      pp.x = B.x; pp.y = B.y - fE/2.0;
      AddMarkPoint(pp, B, "pBasis");
      E.x = B.x + fB/2.0;
      E.y = B.y;
      a.x = E.x;
      a.y = E.y - fPl1;
      // With fB = 100, fBB = 0 leaves ao.x = 50 (the outer edge E.x), while fBB = 60 moves the
      // step in to ao.x = 30.
      if (this.fBB > 0.0 )
        ao.x = B.x + fBB/2.0;
      else
        ao.x = E.x;

      ao.y = a.y - fPl2;
      F.x = ao.x;
      // F sits 3 above ap's level and ap sits 3 left of F, which leaves room for the 3-unit
      // rounded corner drawn later; AA and G form the same gap on the G side.
      F.y = E.y - fE - fDa/2.0 + 3.0;
      G.x = B.x + fW/2.0; G.y = F.y;
      ap.x = ao.x - 3.0; ap.y = E.y - fE - fDa/2.0;
      AA.x = G.x + 3.0; AA.y = ap.y;
      H.x = G.x; H.y = B.y - fPl;
      I.x = B.x; I.y = H.y;
      L.x = G.x;
      // L and M differ by (fW - fI)/2 in both x and y, so L–M is a 45-degree edge; O repeats this
      // offset above N.
      L.y = B.y - fE - fF/2.0 - (fW - fI)/ 2.0;
      M.x = B.x + fI/2.0;
      M.y = B.y - fE - fF/2.0;
      N.x = M.x; N.y = B.y - fE + fF/2.0;
      O.x = G.x; O.y = N.y + (fW - fI)/2.0;
      P.x = B.x; P.y = M.y;

      R.x = B.x; R.y = N.y;
      S.x = ao.x; S.y = N.y;
      // Pulls T inward so T–V rises at 30 degrees from vertical: with fQ = 40, fF = 20 and fG =
      // 10, the y drop is 5 and the x shift is tan(30°)·5 ≈ 2.89, so T.x ≈ 17.11 and V.x = 20.
      T.x = B.x + fQ/2.0 - Math.Tan(cra)*(fF-fG)/2.0;
      T.y = N.y;
      V.x = B.x + fQ/2.0; V.y = B.y - fE + fG/2.0;
      X.x = V.x; X.y = B.y - fE - fG/2.0;
      Y.x = T.x;
      Y.y = M.y;
      Z.x = S.x;
      Z.y = M.y;

      // Center lines overshoot by 20: p is 20 above the base, c is 20 below fE + fDa/2, and CL/CR
      // are 20 beyond ±fB/2 at the height of fE.
      p.x = B.x;
      p.y = B.y + 20.0;
      c.x = B.x;
      c.y = B.y - fE - fDa / 2.0 - 20.0;
      CL.x = B.x - fB/2.0 - 20.0;
      CL.y = B.y - fE;
      CR.x = B.x + fB/2.0 + 20.0;
      CR.y = CL.y;

      SetLayerColorLineTyp(LineTypes.FOR_PARTLINES);

      // Only the right-hand points are computed (x grows outward from B.x for positive
      // dimensions), and every segment call also receives B.x.
      AddMirrorXLine(B, E, B.x);
      AddMirrorXLine(E, a, B.x);
      AddMirrorXLine(a, ao, B.x);

      AddMirrorXLine(ao, F, B.x);
      AddMirrorXLine(ap, AA, B.x);
      AddMirrorXLine(G, H, B.x);
      AddMirrorXLine(H, I, B.x);
      AddMirrorXLine(L, M, B.x);
      AddMirrorXLine(M, N, B.x);
      AddMirrorXLine(N, O, B.x);
      AddMirrorXLine(M, P, B.x);
      AddMirrorXLine(N, R, B.x);
      AddMirrorXLine(S, T, B.x);
      AddMirrorXLine(T, V, B.x);
      AddMirrorXLine(V, X, B.x);
      AddMirrorXLine(X, Y, B.x);
      AddMirrorXLine(Y, Z, B.x);
      AddMirrorXLine(T, Y, B.x);

      AddMarkPoint(pp, E, "p1");
      AddMarkPoint(pp, a, "p1a");
      AddMarkPoint(pp, ao, "p1b");
      AddMarkPoint(pp, F, "p2");
      AddMarkPoint(pp, G, "p3");
      AddMarkPoint(pp, ap, "p2_S");
      AddMarkPoint(pp, AA, "p3_S");
      AddMarkPoint(pp, H, "p4");
      AddMarkPoint(pp, I, "p5");
      AddMarkPoint(pp, L, "p6");
      AddMarkPoint(pp, M, "p7");
      AddMarkPoint(pp, N, "p8");
      AddMarkPoint(pp, O, "p9");
      AddMarkPoint(pp, P, "p10");
      AddMarkPoint(pp, R, "p11");
      AddMarkPoint(pp, S, "p12");
      AddMarkPoint(pp, T, "p13");
      AddMarkPoint(pp, V, "p14");
      AddMarkPoint(pp, X, "p15");
      AddMarkPoint(pp, Y, "p16");
      AddMarkPoint(pp, Z, "p17");

      Point2D             Pmit = new Point2D();

      // The center (AA.x, G.y) is 3 from both G and AA, so this arc has radius 3; the second arc
      // uses (ap.x, F.y) with ap and F in the same way.
      Pmit.x = AA.x; Pmit.y = G.y;
      SetLayerColorLineTyp(LineTypes.FOR_PARTLINES);
      AddMirrorXArcCenter2Points(Pmit, G, AA, B.x);
      AddMarkPoint(pp, Pmit, "cp (1)");

      Pmit.x = ap.x; Pmit.y = F.y;
      SetLayerColorLineTyp(LineTypes.FOR_PARTLINES);
      AddMirrorXArcCenter2Points(Pmit, ap, F, B.x);
      AddMarkPoint(pp, Pmit, "cp (2)");

      // The layer switch comes after all part outlines, so the outlines keep FOR_PARTLINES and the
      // two lines below use FOR_CENTERLINES.
      SetLayerColorLineTyp(LineTypes.FOR_CENTERLINES);
      AddLine(p, c);
      AddLine(CL, CR);
      AddMarkPoint(pp, p, "p50");
      AddMarkPoint(pp, c, "p51");
      AddMarkPoint(pp, CL, "p52");
      AddMarkPoint(pp, CR, "p53");

    } else { //-----------------------------------------------------------------------------
      B.x = 0.0; B.y = 0.0;
      pp.x = B.x; pp.y = B.y - fE/2.0;
      AddMarkPoint(pp, B, "pBasis");
      // The side view spans ±fDa/2, and ao/ap move to ±fRR when fRR > 0; for example, fDa = 80 and
      // fRR = 25 give ±25, and otherwise ±40.
      E.x = B.x - fDa/2.0; E.y = B.y;
      a.x = E.x; a.y = E.y - fPl3;
      if (this.fRR > 0.0 )
        ao.x = B.x - fRR;
      else
        ao.x = E.x;
      ao.y = a.y - fPl4;

      F.x = B.x + fDa/2.0; F.y = B.y;
      G.x = F.x; G.y = a.y;
      if (this.fRR > 0.0 )
        ap.x = B.x + fRR;
      else
        ap.x = F.x;
      ap.y = ao.y;
      // AA and AF both lie at B.y - fE, the height of is1, so each is |ap.x| from is1 and the arc
      // between them stays on one circle.
      AA.x = ap.x; AA.y = B.y - fE;
      AF.x = ao.x; AF.y = AA.y;

      is1.x = B.x;
      is1.y = B.y - fE;

      p.x = B.x;
      p.y = B.y + 20.0;
      c.x = B.x;
      c.y = B.y - fE - fDa / 2.0 - 20.0;
      H.x = B.x - fL/2.0 - 20.0;
      H.y = B.y - fE;
      L.x = B.x + fL/2.0 + 20.0;
      L.y = H.y;

      SetLayerColorLineTyp(LineTypes.FOR_PARTLINES);

      AddMirrorXLine(E, F, B.x);
      AddMirrorXLine(F, G, B.x);
      AddMirrorXLine(G, ap, B.x);
      AddMirrorXLine(ap, AA, B.x);

      AddMirrorXLine(E, a, B.x);
      AddMirrorXLine(a, ao, B.x);
      AddMirrorXLine(ao, AF, B.x);

      AddArcCenter2Points(is1, AF, AA);
      // Four concentric circles around is1 use half of fG, fF, fRg and fA as radii.
      AddCircle(is1, fG/2);
      AddCircle(is1, fF/2);
      AddCircle(is1, fRg / 2.0);
      AddCircle(is1, fA/2);

      SetLayerColorLineTyp(LineTypes.FOR_CENTERLINES);
      AddLine(p, c);
      AddLine(H, L);

      AddMarkPoint(pp, E, "p1");
      AddMarkPoint(pp, a, "p1a");
      AddMarkPoint(pp, ao, "p1b");
      AddMarkPoint(pp, F, "p2");
      AddMarkPoint(pp, G, "p2a");
      AddMarkPoint(pp, ap, "p2b");
      AddMarkPoint(pp, AA, "p3");
      AddMarkPoint(pp, AF, "p4");
      AddMarkPoint(pp, is1, "pM1");

      AddMarkPoint(pp, p, "p50");
      AddMarkPoint(pp, c, "p51");
      AddMarkPoint(pp, H, "p52");
      AddMarkPoint(pp, L, "p53");
    }
  }

  public class Creator : PartCreatorBase, IPartCreatorFromType {
    public override bool IsResponsibleFor(string PartNo) {
      // Shorter strings are rejected before Substring(2, 2) runs. For example, "350101" is
      // accepted, while "350901" and "352001" are left to the uTyp35_x creator.
      if (PartNo.Length < 6)
        return false;

      return PartNo.StartsWith("35") && (PartNo.Substring(2, 2) != "09" && PartNo.Substring(2, 2) != "20");
    }

    public uPartInterfaces.IPart Create(IPartFactory PartFactory, ICreateParameter Parameter) {
      // Returns null rather than throwing for a type number that it does not claim.
      if (!this.IsResponsibleFor(Parameter.TypeNo))
        return null;

      return new TTyp35(PartFactory, Parameter);
    }

  }

  }
}
