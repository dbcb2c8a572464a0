/*
 * Builds the 2D outline of a part from named dimensions in a front or a side view, for type
 * numbers that start with "35" and have "09" or "20" as their third and fourth characters.
 * MapDimsToProperties fills the private fields from the dimension table, and GenerateElements
 * places points around a base point at the origin and adds lines, arcs, circles and named mark
 * points from those fields. The side view builds both halves explicitly and may replace one point
 * with the result of a tangent calculation. The nested Creator is the only caller of the private
 * constructor.
 */
using System;
using Draw2D;
using uTypes;
using Interface2D;
using uPart;
using uIntTyp35_x;

namespace uTyp35_x  {

  public class TTyp35_x : TPart, IDraw, uPartInterfaces.IPart, IDebug, ITyp35_x {

    // Declaration  -------------------------------------

    private double  fB,   fL,   fI,   fW,   fH,   fPl,  fDa,  fA,    fRg,  fF,    fG,  fC,   fQ,    fGewicht, fPl1, fPl2, fPl3, fPl4,  fRR, fBB;

    /// <summary>
    /// Private, so the nested Creator, after its type-number check, is the only way to build one.
    /// </summary>
    private TTyp35_x (IPartFactory PartFactory, ICreateParameter Parameter) : base(PartFactory, Parameter) {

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

    public double RR  { get { return fRR; } }

    public double BB { get { return fBB; } }

    protected override void MapDimsToProperties() {
      // GenerateElements reads these fields, so the mapping has to run first; fE and fTypeNo are
      // inherited from TPart.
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

    // Pmit is declared here and reused as the center of both rounded corners in the front view.
    Point2D             B = new Point2D(), E = new Point2D(), F = new Point2D(), G = new Point2D(), H = new Point2D(), I = new Point2D(), L = new Point2D(), M = new Point2D(), N = new Point2D(), O = new Point2D(), P = new Point2D(), R = new Point2D(), S = new Point2D(), T = new Point2D(), V = new Point2D(), X = new Point2D(), Y = new Point2D(), Z = new Point2D(), a = new Point2D(), ao = new Point2D(), ap = new Point2D(), AA = new Point2D(), c = new Point2D(), is1 = new Point2D(), Pmit = new Point2D(), CL = new Point2D(), CR = new Point2D();
    double              cra;
    Point2D             p = new Point2D(), pp = new Point2D();

    if ( viewMode == Views.Front ) {
      cra = calcUnit.calcUnit.Rad(30.0);
      B.x = 0.0;  B.y = 0.0;
      pp.x = B.x; pp.y = B.y - fE/2.0;
      AddMarkPoint(pp, B, "pBasis");
      E.x = B.x + fB/2.0;
      E.y = B.y;
      a.x = E.x;
      a.y = E.y - fPl1;
      // ao.x takes fBB/2 with no fallback, so fBB = 0 puts the step on x = B.x.
      ao.x = B.x + fBB/2.0;

      ao.y = a.y - fPl2;
      F.x = ao.x;
      // Here fRR sets the height: with fE = 50 and fRR = 20, ap.y = -70 and F.y = -67, so F is 3
      // above ap and ap is 3 left of F.
      F.y = E.y - fE - fRR + 3.0;
      G.x = B.x + fW/2.0; G.y = F.y;
      ap.x = ao.x - 3.0; ap.y = E.y - fE - fRR;
      AA.x = G.x + 3.0; AA.y = ap.y;
      H.x = G.x; H.y = B.y - fPl;
      I.x = B.x; I.y = H.y;
      L.x = G.x;
      // L and M differ by (fW - fI)/2 in both x and y, which gives a 45-degree edge; O mirrors
      // this offset above N.
      L.y = B.y - fE - fF/2.0 - (fW - fI)/ 2.0;
      M.x = B.x + fI/2.0;
      M.y = B.y - fE - fF/2.0;
      N.x = M.x; N.y = B.y - fE + fF/2.0;
      O.x = G.x; O.y = N.y + (fW - fI)/2.0;
      P.x = B.x; P.y = M.y;

      R.x = B.x; R.y = N.y;
      S.x = ao.x; S.y = N.y;
      // With fQ = 40, fF = 20 and fG = 10, T.x = 20 - tan(30°)·5 ≈ 17.11, so T–V slopes 30 degrees
      // from vertical.
      T.x = B.x + fQ/2.0 - Math.Tan(cra)*(fF-fG)/2.0;
      T.y = N.y;
      V.x = B.x + fQ/2.0; V.y = B.y - fE + fG/2.0;
      X.x = V.x; X.y = B.y - fE - fG/2.0;
      Y.x = T.x;
      Y.y = M.y;
      Z.x = S.x;
      Z.y = M.y;

      p.x = B.x;
      p.y = B.y + 20.0;
      c.x = B.x;
      c.y = B.y - fE - fDa / 2.0 - 20.0;
      CL.x = B.x - fB/2.0 - 20.0;
      CL.y = B.y - fE;
      CR.x = B.x + fB/2.0 + 20.0;
      CR.y = CL.y;

      SetLayerColorLineTyp(LineTypes.FOR_PARTLINES);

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

      // Both arc centers are 3 from their two end points, which gives 3-unit radii.
      Pmit.x = AA.x; Pmit.y = G.y;
      SetLayerColorLineTyp(LineTypes.FOR_PARTLINES);
      AddMirrorXArcCenter2Points(Pmit, G, AA, B.x);
      AddMarkPoint(pp, Pmit, "cp (1)");
      Pmit.x = ap.x; Pmit.y = F.y;
      SetLayerColorLineTyp(LineTypes.FOR_PARTLINES);
      AddMirrorXArcCenter2Points(Pmit, ap, F, B.x);
      AddMarkPoint(pp, Pmit, "cp (2)");

      SetLayerColorLineTyp(LineTypes.FOR_CENTERLINES);
      AddLine(p, c);
      AddLine(CL, CR);
      AddMarkPoint(pp, p, "p50");
      AddMarkPoint(pp, c, "p51");
      AddMarkPoint(pp, CL, "p52");
      AddMarkPoint(pp, CR, "p53");

    } else { //-----------------------------------------------------------------------------
      B.x = 0.0; B.y = 0.0;
      // is1 is set first because the tangent calculation below reads it.
      is1.x = B.x; is1.y = B.y - fE;
      pp.x = B.x; pp.y = B.y - fE/2.0;
      AddMarkPoint(pp, B, "pBasis");
      // E, F, G and S form a rectangle of width fL and depth fPl; for example, fL = 120 and fPl =
      // 10 give corners (-60, 0) and (60, -10).
      E.x = B.x - fL/2.0; E.y = B.y;
      F.x = E.x + fL; F.y = E.y;
      G.x = F.x; G.y = F.y - fPl;
      H.x = B.x + fPl4/2.0; H.y = G.y;
      I.x = H.x; I.y = H.y - fPl1;
      M.x = B.x + fRR; M.y = B.y - fE;
      // When fPl2 is deeper than fPl + fPl1 (for example, 30 against 10 + 15), L is the fixed
      // point (fPl3/2, -fPl2) and M stays at (fRR, -fE) on the circle around is1.
      if (this.fPl2 > fPl + fPl1) {
        L.x = B.x + fPl3/2.0;
        L.y = B.y - fPl2;
      } else {
        L = new Point2D();
        calcUnit.calcUnit.GetKreisTangente(fRR, is1, I, M, ref L);
        M = L;
      }
      // The left-hand points mirror M and L across x = B.x using 2·B.x − x; with B.x = 0 this just
      // negates x.
      N.x = 2.0*B.x - M.x; N.y = M.y;
      O.x = 2.0*B.x - L.x; O.y = L.y;
      P.x = I.x - fPl4; P.y = I.y;
      R.x = P.x; R.y = H.y;
      S.x = E.x; S.y = R.y;

      p.x = B.x;
      p.y = B.y + 20.0;
      c.x = B.x;
      c.y = B.y - fE - fDa / 2.0 - 20.0;
      CL.x = B.x - fB/2.0 - 20.0;
      CL.y = B.y - fE;
      CR.x = B.x + fB/2.0 + 20.0;
      CR.y = CL.y;

      SetLayerColorLineTyp(LineTypes.FOR_PARTLINES);

      // The side view uses plain AddLine with explicitly mirrored points: first the rectangle,
      // then the H–I–L–M profile on the right and N–O–P–R on the left.
      AddLine(E, F);
      AddLine(F, G);
      AddLine(G, S);
      AddLine(S, E);

      AddLine(H, I);
      AddLine(I, L);
      AddLine(L, M);
      AddLine(N, O);
      AddLine(O, P);
      AddLine(P, R);

      // N mirrors M across the vertical through is1, so both are the same distance from is1 and
      // the arc joins the two profiles.
      AddArcCenter2Points(is1, N, M);
      AddCircle(is1, fG/2);
      AddCircle(is1, fF/2);
      AddCircle(is1, fRg / 2.0);
      AddCircle(is1, fA/2);

      // Only the two center lines are added under FOR_CENTERLINES; the mark points follow the
      // switch.
      SetLayerColorLineTyp(LineTypes.FOR_CENTERLINES);
      AddLine(p, c);
      AddLine(CL, CR);

      AddMarkPoint(pp, E, "p1");
      AddMarkPoint(pp, F, "p2");
      AddMarkPoint(pp, G, "p3");
      AddMarkPoint(pp, H, "p4");
      AddMarkPoint(pp, I, "p5");
      AddMarkPoint(pp, L, "p6");
      AddMarkPoint(pp, M, "p7");
      AddMarkPoint(pp, N, "p8");
      AddMarkPoint(pp, O, "p9");
      AddMarkPoint(pp, P, "p10");
      AddMarkPoint(pp, R, "p11");
      AddMarkPoint(pp, S, "p12");
      AddMarkPoint(pp, is1, "pM1");

      AddMarkPoint(pp, p, "p50");
      AddMarkPoint(pp, c, "p51");
      AddMarkPoint(pp, CL, "p52");
      AddMarkPoint(pp, CR, "p53");
    }
  }

  public class Creator : PartCreatorBase, IPartCreatorFromType {
    public override bool IsResponsibleFor(string PartNo) {
      // For example, "352012" is accepted and "350101" is rejected; for six-or-more-character "35"
      // numbers this test is the exact opposite of the uTyp35 creator's test.
      if (PartNo.Length < 6)
        return false;
      return PartNo.StartsWith("35") && (PartNo.Substring(2, 2) == "09" || PartNo.Substring(2, 2) == "20");
    }

    public uPartInterfaces.IPart Create(IPartFactory PartFactory, ICreateParameter Parameter) {
      // Returns null rather than throwing for a type number that it does not claim.
      if (!this.IsResponsibleFor(Parameter.TypeNo))
        return null;

      return new TTyp35_x(PartFactory, Parameter);
    }

  }

  }
}
