/*
 * Draws a type 54 part whose type variant character is '3', as either a front view or a side view.
 * Five points on the 225 and 315 degree rays are computed first for both views. The front view
 * draws these points directly, while the side view reuses their y values for several outline
 * points. The type 42 sub part from the base class getter supplies most of the side view
 * dimensions. Outline segments are added with AddMirrorXLine, passing 0 as the mirror coordinate.
 */
#region USING
using System;
using System.Collections.Generic;

using Draw2D;

using uTypes;
using Interface2D;
using uIntTyp54_39;
using uPartInterfaces;
using uTyp54;
using uTyp54_29;
#endregion USING

namespace uTyp54_39
{
  public class TTyp54_39 : TTyp54, ITyp54_39
  {
    #region Constructor
    private TTyp54_39(IPartFactory PartFactory, ICreateParameter Parameter) : base(PartFactory, Parameter) { }
    #endregion Constructor

    #region IDraw
    protected override void GenerateElements()
    {
      base.GenerateElements();

      Point2D p0;
      Point2D o;
      List<Point2D> p;
      List<Point2D> ps;
      List<Point2D> d; 

      p0 = new Point2D();
      p0.x = 0 - Typ42.E;
      p0.y = 0;

      o = new Point2D();
      o.x = 0;
      o.y = 0;
      
      p = CreatePoints(5);
      ps = CreatePoints(32);
      d = CreatePoints(32);
      // p[0] lies at radius DA/2 + s on the 225 degree ray and p[1] at radius DA/2. With DA = 100
      // and s = 5, p[0] is about (-38.89, -38.89) and p[1] about (-35.36, -35.36).
      p[0].x = (fDA / 2d + fs) * Math.Cos(225 * Math.PI / 180d);
      p[0].y = (fDA / 2d + fs) * Math.Sin(225 * Math.PI / 180d);

      p[1].x = fDA / 2d * Math.Cos(225 * Math.PI / 180d);
      p[1].y = fDA / 2d * Math.Sin(225 * Math.PI / 180d);

      // p[2] and p[3] copy p[1] and p[0] with x negated, which puts them at the same radii on the
      // 315 degree ray.
      p[2] = (Point2D)p[1].Clone();
      p[2].x = -p[2].x;

      p[3] = (Point2D)p[0].Clone();
      p[3].x = -p[3].x;
      
      // p[4] uses Typ42.Da and Typ42.S on the same ray; the side view later takes its y for
      // ps[25].
      p[4].x = (Typ42.Da / 2d + Typ42.S) * Math.Cos(225 * Math.PI / 180d);
      p[4].y = (Typ42.Da / 2d + Typ42.S) * Math.Sin(225 * Math.PI / 180d);

      if (viewMode == Interface2D.Views.Front)
      {
        AddMarkPoint(o, p0, "T42Pos");
        Typ42.Rotation = new Degree(90);
        Typ42.Position = p0;
        fElements.Add((IDraw)Typ42);

        
        SetLayerColorLineTyp(LineTypes.FOR_PARTLINES);
        AddMirrorXLine(p[0], p[1], 0);
        AddArcCenter2Points(o, p[0], p[3]);
        for (int i = 0; i < p.Count; i++)
          AddMarkPoint(o, p[i], "p" + i);
      }
      else
      {
        ps[1].x = -fL / 2d;
        ps[1].y = -fDA / 2d - fs;

        ps[2].x = ps[1].x;
        ps[2].y = -Typ42.F / 2d;

        ps[3].x = ps[2].x + Typ42.B;
        ps[3].y = ps[2].y;

        ps[4].x = ps[3].x;
        // ps[4].y reuses p[0].y, so the ray points must be computed before the view branch.
        ps[4].y = p[0].y;

        ps[5].x = ps[2].x;
        ps[5].y = ps[2].y - Typ42.S;

        ps[6].x = ps[3].x;
        ps[6].y = ps[5].y;

        ps[7].x = ps[2].x;
        ps[7].y = ps[2].y + Typ42.F;

        ps[8].x = ps[7].x;
        ps[8].y = Typ42.Da / 2d + Typ42.S;

        ps[9].x = ps[3].x;
        ps[9].y = ps[8].y;

        ps[10].x = ps[9].x;
        ps[10].y = ps[7].y;

        ps[11].x = ps[7].x;
        ps[11].y = ps[7].y + Typ42.S;

        ps[12].x = ps[10].x;
        ps[12].y = ps[11].y;

        // ps[13] to ps[16] give three sides of a square with side Typ42.D2. The square is centered
        // at x = ps[1].x + Typ42.B/2 and hangs below ps[5].y.
        ps[13].x = ps[1].x + Typ42.B / 2d - Typ42.D2 / 2d;
        ps[13].y = ps[5].y;

        ps[14].x = ps[13].x;
        ps[14].y = ps[13].y - Typ42.D2;

        ps[15].x = ps[14].x + Typ42.D2;
        ps[15].y = ps[14].y;

        ps[16].x = ps[15].x;
        ps[16].y = ps[13].y;

        ps[17].x = ps[13].x;
        ps[17].y = ps[2].y;

        ps[18].x = ps[17].x;
        ps[18].y = ps[7].y;

        ps[19].x = ps[16].x;
        ps[19].y = ps[2].y;

        ps[20].x = ps[19].x;
        ps[20].y = ps[7].y;

        ps[21].x = ps[18].x;
        ps[21].y = ps[11].y;

        ps[22].x = ps[21].x;
        // ps[21] to ps[24] give the matching three-sided square, standing above ps[11].y.
        ps[22].y = ps[21].y + Typ42.D2;

        ps[23].x = ps[20].x;
        ps[23].y = ps[22].y;

        ps[24].x = ps[23].x;
        ps[24].y = ps[21].y;

        ps[25].x = ps[1].x;
        ps[25].y = p[4].y;

        ps[26].x = ps[4].x;
        ps[26].y = ps[25].y;

        // ps[27] mirrors ps[1] to x = +L/2, so the line ps[1]-ps[27] spans the full length L.
        ps[27].x = -ps[1].x;
        ps[27].y = ps[1].y;

        ps[28].x = ps[27].x;
        ps[28].y = ps[4].y;

        ps[29].x = ps[1].x;
        ps[29].y = ps[28].y;

        ps[30].x = ps[4].x;
        ps[30].y = p[1].y;

        ps[31].x = -ps[30].x;
        ps[31].y = ps[30].y;


        SetLayerColorLineTyp(LineTypes.FOR_PARTLINES);
        AddMirrorXLine(ps[1], ps[2], 0);
        AddMirrorXLine(ps[2], ps[3], 0);
        AddMirrorXLine(ps[3], ps[4], 0);
        AddMirrorXLine(ps[5], ps[6], 0);
        AddMirrorXLine(ps[7], ps[8], 0);
        AddMirrorXLine(ps[8], ps[9], 0);
        AddMirrorXLine(ps[9], ps[10], 0);
        AddMirrorXLine(ps[10], ps[7], 0);
        AddMirrorXLine(ps[11], ps[12], 0);
        AddMirrorXLine(ps[21], ps[22], 0);
        AddMirrorXLine(ps[22], ps[23], 0);
        AddMirrorXLine(ps[23], ps[24], 0);
        AddMirrorXLine(ps[17], ps[18], 0);
        AddMirrorXLine(ps[19], ps[20], 0);
        AddMirrorXLine(ps[13], ps[14], 0);
        AddMirrorXLine(ps[14], ps[15], 0);
        AddMirrorXLine(ps[15], ps[16], 0);
        AddMirrorXLine(ps[25], ps[26], 0);
        AddMirrorXLine(ps[1], ps[27], 0);
        AddMirrorXLine(ps[28], ps[29], 0);
        AddMirrorXLine(ps[30], ps[31], 0);

        // Side view mark points are labelled relative to ps[13], whereas the front view uses the
        // origin.
        for (int i = 0; i < ps.Count; i++)
          AddMarkPoint(ps[13], ps[i], "ps" + i);


        // The horizontal centerline d[1]-d[2] reaches 20 past each end, so L = 200 gives x from
        // -120 to 120. The vertical one, d[3]-d[4], runs from Typ42.Da/2 + Typ42.S + 20 down to -R
        // - 20.
        d[1].x = 0 - fL / 2d - 20;
        d[1].y = 0;

        d[2].x = 0 + fL / 2d + 20;
        d[2].y = 0;

        d[3].x = 0;
        d[3].y = 0 + Typ42.Da / 2d + Typ42.S + 20;

        d[4].x = 0;
        d[4].y = 0 - fR - 20;

        // d[5]-d[6] is a vertical centerline at x = -L/2 + Typ42.B/2, the same x as the center of
        // the ps[13] square.
        d[5].x = 0 - fL / 2d + Typ42.B / 2d;
        d[5].y = 0 + Typ42.Da / 2d + Typ42.S + 20;

        d[6].x = d[5].x;
        d[6].y = 0 - Typ42.Da / 2d - Typ42.S - 20;

        SetLayerColorLineTyp(LineTypes.FOR_CENTERLINES);
        AddLine(d[1], d[2]);
        AddLine(d[3], d[4]);
        AddMirrorXLine(d[5], d[6], 0);
      }
    }
    #endregion IDraw

    #region Creator
    new public class Creator : PartCreatorBase, IPartCreatorFromType
    {
      #region IPartCreator
      public override bool IsResponsibleFor(string PartNo)
      {
        if (PartNo.Length < 6)
          return false;
        else
          return PartNo.StartsWith("54")
            && PartNo[(int)EnumPositions.TypeVariant] == '3';
      }

      public IPart Create(IPartFactory PartFactory, ICreateParameter Parameter)
      {
        if (!IsResponsibleFor(Parameter.TypeNo))
          return null;
        return new TTyp54_39(PartFactory, Parameter);
      }
      #endregion IPartCreator
    }
    #endregion Creator
  }
}
