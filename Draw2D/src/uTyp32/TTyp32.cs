/*
 * Draws a two-dimensional part whose type number starts with "32". The nested Creator accepts such
 * numbers and builds the part through the private constructor. MapDimsToProperties copies the
 * dimension table into fields. GenerateElements builds every point from those fields, draws the
 * right half of the outline with P[0].x passed as the mirror axis, and adds two sub-drawings and
 * three centre lines. viewMode selects the centre-line widths and whether the inner hex detail is
 * drawn.
 */
using System;

using Draw2D;
using Interface2D;
using uGelenkkopf;
using uLasche4Type30;
using uPart;
using uPartInterfaces;
using uTypes;
using uIntTyp32;

namespace uTyp32
{
  public class TTyp32 : TPart, IDraw, IPart, IDebug, ITyp32
  {
    private double fD;
    private double ft1;
    private double fd3;
    private double fA;
    private double fF;
    private double fR;
    private double fSG;
    private double fC;
    private double fW;
    private double fG1;
    private double fd5;
    private double fD1;
    private double fL1;
    private double fL2;
    private double fL3;
    private double fL4;
    private double fL5;
    private double fD2;
    private double fD6;
    private double fD4;
    private double fH1;
    private double fB1;
    private double fB2;

    //
    // Liste der g黮tigen Drehtypennummern
    //

    #region CreatorClass

    public new class Creator : PartCreatorBase, IPartCreatorFromType
    {
      /// <summary>
      /// Numbers shorter than six characters are rejected before the prefix test, so "32" alone
      /// fails while "321000" passes; a null PartNo would throw on Length.
      /// </summary>
      public override bool IsResponsibleFor(string PartNo)
      {
        if (PartNo.Length < 6)
        {
          return false;
        }
        return (PartNo.StartsWith("32"));
      }

      public IPart Create(IPartFactory PartFactory, ICreateParameter Parameter)
      {
        // The number is checked again here, so a factory that asks with a foreign number gets null
        // instead of a part of the wrong type.
        if (!IsResponsibleFor(Parameter.TypeNo))
        { //Es ist nicht unsere Drehtypennummer
          return null;
        }
        return new TTyp32(PartFactory, Parameter);
      }
    }

    #endregion

    /// <summary>
    /// The constructor is private, so instances come only from Creator.Create.
    /// </summary>
    private TTyp32(IPartFactory PartFactory, ICreateParameter Parameter) :
      base(PartFactory, Parameter)
    { }

    //
    // Typendaten aus Datenbanktabelle holen
    //
    protected override void MapDimsToProperties()
    {
      // Single-letter keys use the char indexer and longer keys use the string indexer; fE is not
      // declared in this class, so it is inherited and only assigned here.
      fTypeNo = Dims["Typ"].AsString;
      fD = Dims['D'].AsFloat;
      ft1 = Dims["t1"].AsFloat;
      fd3 = Dims["d3"].AsFloat;
      fE = Dims['E'].AsFloat;
      fA = Dims['A'].AsFloat;
      fF = Dims['F'].AsFloat;
      fR = Dims['R'].AsFloat;
      fSG = Dims["SG"].AsFloat;
      fC = Dims['C'].AsFloat;
      fW = Dims['W'].AsFloat;
      fG1 = Dims["G1"].AsFloat;
      fd5 = Dims["d5"].AsFloat;
      fD1 = Dims["D1"].AsFloat;
      fL1 = Dims["L1"].AsFloat;
      fL2 = Dims["L2"].AsFloat;
      fL3 = Dims["L3"].AsFloat;
      fL4 = Dims["L4"].AsFloat;
      fL5 = Dims["L5"].AsFloat;
      fD2 = Dims["D2"].AsFloat;
      fD6 = Dims["D6"].AsFloat;
      fD4 = Dims["D4"].AsFloat;
      fH1 = Dims["H1"].AsFloat;
      fB1 = Dims["B1"].AsFloat;
      fB2 = Dims["B2"].AsFloat;
    }

    /// <summary>
    /// Generiere die Elemente der Zeichnung
    /// </summary>
    /// <remarks>Diese Funktion wird von TPart.UpdateView aufgerufen</remarks>
    protected override void GenerateElements()
    {
      base.GenerateElements();

      // Points are set by index rather than in order; P[36] is filled between P[5] and P[6], and
      // the loop at the end labels all 53.
      var P = CreatePoints(53);
      Point2D circlemark = new Point2D();

      // P[0] is the origin, and y decreases downwards. Only points at x >= 0 are computed for the
      // outline, and the left half comes from the mirrored lines.
      P[0].x = 0;
      P[0].y = 0;

      P[1].x = P[0].x;
      P[1].y = P[0].y - fE;

      P[2].x = P[0].x;
      P[2].y = P[0].y - fF;

      P[3].x = P[2].x + fD / 2;
      P[3].y = P[2].y;

      P[4].x = P[3].x;
      P[4].y = P[3].y - fL1;

      P[5].x = P[2].x;
      P[5].y = P[4].y;

      P[36].x = P[5].x + fD1 / 2;
      P[36].y = P[5].y;

      P[6].x = P[36].x;
      // The neck is split along L2: P[6] lies 0.5·L2 below P[36], and P[7], P[8] and P[9] each
      // step a further 2/15·L2, so P[9] sits 0.9·L2 down and P[10] at the full L2. With D1 = 40,
      // P[7].x = 0.9·20 = 18.
      P[6].y = P[36].y - 0.5 * fL2;

      P[7].x = P[0].x + 0.9 * (P[6].x - P[0].x);
      P[7].y = P[6].y - 2.0 / 15 * fL2;

      P[8].x = P[7].x;
      P[8].y = P[7].y - 2.0 / 15 * fL2;

      P[9].x = P[6].x;
      P[9].y = P[8].y - 2.0 / 15 * fL2;

      P[10].x = P[9].x;
      P[10].y = P[36].y - fL2;

      P[11].x = P[2].x + fD2 / 2;
      P[11].y = P[10].y;

      P[12].x = P[11].x;
      P[12].y = P[11].y - fL3 / 2;

      P[13].x = P[11].x;
      P[13].y = P[11].y - fL3;

      P[14].x = P[2].x;
      P[14].y = P[13].y;

      P[15].x = P[14].x;
      P[15].y = P[12].y;

      P[16].x = P[15].x;
      P[16].y = P[10].y;

      P[17].x = P[14].x + fD4 / 2;
      P[17].y = P[14].y;

      P[18].x = P[17].x;
      // P[18] is measured upwards from P[1] by A, not from P[17], so the segment P[17]–P[18]
      // depends on E, A, F, L1, L2 and L3 together.
      P[18].y = P[1].y + fA;

      P[19].x = P[14].x;
      P[19].y = P[18].y;

      // Unlike D, D1, D2 and D4, the full D6 is added here, not half of it.
      P[20].x = P[19].x + fD6;
      P[20].y = P[19].y;

      P[21].x = P[20].x;
      P[21].y = P[20].y - fL5;

      P[22].x = P[19].x;
      P[22].y = P[21].y;

      P[23].x = P[19].x + 0.6 * fD6;
      P[23].y = P[19].y;

      P[24].x = P[23].x;
      P[24].y = P[22].y;

      P[25].x = P[22].x + 0.5 * fD6;
      P[25].y = P[22].y;

      P[26].x = P[25].x;
      // P[26] is placed H1 above P[1]; P[27] at that height becomes the anchor of the Gelenkkopf
      // sub-drawing.
      P[26].y = P[1].y + fH1;

      P[27].x = P[22].x;
      P[27].y = P[26].y;

      P[28].x = P[26].x;
      P[28].y = P[26].y + 0.1 * fD6;

      P[29].x = P[27].x;
      P[29].y = P[28].y;

      P[30].x = P[2].x;
      P[30].y = P[6].y;

      // P[30] to P[38] repeat the y levels of P[6] to P[9] starting from the axis. Their x values
      // shrink by 0.9 twice: with P[6].x = 20, P[31] is at 18 and P[33] at 16.2.
      P[31].x = P[0].x + 0.9 * (P[6].x - P[0].x);
      P[31].y = P[30].y;

      P[32].x = P[30].x;
      P[32].y = P[7].y;

      P[33].x = P[0].x + 0.9 * (P[7].x - P[0].x);
      P[33].y = P[32].y;

      P[34].x = P[32].x;
      P[34].y = P[8].y;

      P[35].x = P[33].x;
      P[35].y = P[34].y;

      P[37].x = P[34].x;
      P[37].y = P[9].y;

      P[38].x = P[31].x;
      P[38].y = P[37].y;

      // The hex detail starts D1/6 left of the axis and splits the span P[5].y − P[30].y (=
      // 0.5·L2) into thirds. With D1 = 60 and L2 = 30, P[39].x = −10, P[39] and P[40] lie 5 and 10
      // below P[5], P[41].x = 29.4, and P[43].x ≈ 3.13.
      P[39].x = P[2].x - fD1 / 6;
      P[39].y = P[5].y - 1.0 / 3 * (P[5].y - P[30].y);

      P[40].x = P[39].x;
      P[40].y = P[39].y - 1.0 / 3 * (P[5].y - P[30].y);

      P[41].x = P[2].x + 0.98 * (P[36].x - P[2].x);
      P[41].y = P[40].y;

      P[42].x = P[41].x;
      P[42].y = P[39].y;

      P[43].x = P[39].x + (P[42].x - P[39].x) / 3;
      P[43].y = P[42].y;

      P[44].x = P[43].x;
      P[44].y = P[40].y;

      P[45].x = P[44].x;
      P[45].y = (P[39].y + P[40].y) / 2;

      P[46].x = P[41].x;
      P[46].y = P[45].y;

      // The vertical centre line runs from B1/2 + 20 below P[1] to R + 20 above the origin.
      P[47].x = P[1].x;
      P[47].y = P[1].y - fB1 / 2 - 20;

      P[48].x = P[0].x;
      P[48].y = P[0].y + fR + 20;

      P[49].y = P[1].y;

      P[50].y = P[1].y;

      P[51].y = P[0].y;

      P[52].y = P[0].y;

      // The front view sizes the horizontal centre lines from B1 and R, and the elevation view
      // sizes them from SG. Both keep P[49]/P[50] at the P[1] level and P[51]/P[52] at the P[0]
      // level.
      if (viewMode == Views.Front)
      {
        P[49].x = P[1].x - fB1 / 2 - 20;

        P[50].x = P[1].x + fB1 / 2 + 20;

        P[51].x = P[1].x - fR - 20;

        P[52].x = P[1].x + fR + 20;
      }
      else
      { //elevation view
        P[49].x = P[1].x - fSG / 2 - 20;

        P[50].x = P[1].x + fSG / 2 + 20;

        P[51].x = P[1].x - fSG - 20;

        P[52].x = P[1].x + fSG + 20;
      }

      // The line type is set before drawing, so every following AddMirrorXLine and AddLine call
      // uses the part-line style until it is changed.
      SetLayerColorLineTyp(LineTypes.FOR_PARTLINES);

      AddMirrorXLine(P[2], P[3], P[0].x);
      AddMirrorXLine(P[3], P[4], P[0].x);
      AddMirrorXLine(P[4], P[5], P[0].x);
      AddMirrorXLine(P[36], P[6], P[0].x);
      AddMirrorXLine(P[6], P[7], P[0].x);
      AddMirrorXLine(P[7], P[8], P[0].x);
      AddMirrorXLine(P[8], P[9], P[0].x);
      AddMirrorXLine(P[9], P[10], P[0].x);
      AddMirrorXLine(P[10], P[16], P[0].x);
      AddMirrorXLine(P[11], P[13], P[0].x);
      AddMirrorXLine(P[13], P[14], P[0].x);
      AddMirrorXLine(P[12], P[15], P[0].x);
      AddMirrorXLine(P[17], P[18], P[0].x);
      AddMirrorXLine(P[19], P[20], P[0].x);
      AddMirrorXLine(P[20], P[21], P[0].x);
      AddMirrorXLine(P[21], P[22], P[0].x);
      AddMirrorXLine(P[23], P[24], P[0].x);
      AddMirrorXLine(P[25], P[26], P[0].x);
      AddMirrorXLine(P[26], P[27], P[0].x);
      AddMirrorXLine(P[28], P[29], P[0].x);
      AddMirrorXLine(P[30], P[31], P[0].x);
      AddMirrorXLine(P[32], P[33], P[0].x);
      AddMirrorXLine(P[34], P[35], P[0].x);
      AddMirrorXLine(P[37], P[38], P[0].x);

      if (viewMode == Views.Front)
      { //innere Sechskantdrehbefestigung nur anzeigen, wenn von oben gezeichnet
        AddLine(P[39], P[40]);
        AddLine(P[40], P[41]);
        AddLine(P[41], P[42]);
        AddLine(P[42], P[39]);
        AddLine(P[43], P[44]);
        AddLine(P[45], P[46]);
      }

      // The Lasche is anchored at P[2] with angle 0, and the Gelenkkopf at P[27] with π. Each is
      // cast to IDraw before it is added to fElements, so an object that does not implement IDraw
      // throws here.
      ILascheTyp30 Lasche = TLascheTyp30.Create(viewMode, P[2], 0, fW, fC, fG1, fF, fR, fd3, fd5, fSG);
      fElements.Add((IDraw)Lasche);

      IGelenkkopf Typ31 = TGelenkkopf.Create(viewMode, P[27], Math.PI, fB1, fB2, fH1, fd3, fSG);
      fElements.Add((IDraw)Typ31);

      // The centre-line style is switched in after both sub-drawings are added, so it applies only
      // to the three lines below.
      SetLayerColorLineTyp(LineTypes.FOR_CENTERLINES);
      AddLine(P[47], P[48]);
      AddLine(P[49], P[50]);
      AddLine(P[51], P[52]);

      for (var i = 0; i < P.Count; i++)
      {
        {
          // Labels are pushed away from each point: 30 to the left of points with x > 0 and 30 to
          // the right otherwise, and down by E for points above −E/2. For example, P[3] has x =
          // D/2 > 0, so it gets x = −30.
          if (P[i].x > 0) { circlemark.x = -30; } else { circlemark.x = 30; }
          if (P[i].y > -fE / 2) { circlemark.y = -fE; } else { circlemark.y = 0; }
          AddMarkPoint(circlemark, P[i], "p" + i);
        }
      }

    }
    /// <summary>
    /// These read-only accessors return the mapped fields and yield 0 until MapDimsToProperties has
    /// run.
    /// </summary>
    public double D
    {
      get { return fD; }
    }

    public double t1
    {
      get { return ft1; }
    }

    public double d3
    {
      get { return fd3; }
    }

    public double A
    {
      get { return fA; }
    }

    public double F
    {
      get { return fF; }
    }

    public double R
    {
      get { return fR; }
    }

    public double SG
    {
      get { return fSG; }
    }

    public double C
    {
      get { return fC; }
    }

    public double W
    {
      get { return fW; }
    }

    public double G1
    {
      get { return fG1; }
    }

    public double d5
    {
      get { return fd5; }
    }

    public double D1
    {
      get { return fD1; }
    }

    public double L1
    {
      get { return fL1; }
    }

    public double L2
    {
      get { return fL2; }
    }

    public double L3
    {
      get { return fL3; }
    }

    public double L4
    {
      get { return fL4; }
    }

    public double L5
    {
      get { return fL5; }
    }

    public double D2
    {
      get { return fD2; }
    }

    public double D6
    {
      get { return fD6; }
    }

    public double D4
    {
      get { return fD4; }
    }

    public double H1
    {
      get { return fH1; }
    }

    public double B1
    {
      get { return fB1; }
    }

    public double B2
    {
      get { return fB2; }
    }
  }
}
