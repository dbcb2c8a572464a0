/*
 * Draws a type 57 part whose dimension code reads "11", as a front profile or a side view. The
 * front view builds the left half of the profile from B, s, H, r1 and r2. It draws that half with
 * mirrored lines and arcs about x = p[0].x, which is 0. The side view is an L by H rectangle with
 * a line across it at height s. Both views label mark points relative to (0, H/2).
 */
#region USING
using System;
using System.Collections.Generic;

using Draw2D;

using uTypes;
using uIntTyp57_11;
using uPartInterfaces;
using uTyp57;
#endregion USING

namespace uTyp57_11
{
  public class TTyp57_11 : TTyp57, ITyp57_11
  {
    #region Constructor
    private TTyp57_11(IPartFactory PartFactory, ICreateParameter Parameter) : base(PartFactory, Parameter) { }
    #endregion Constructor

    #region IDraw
    protected override void GenerateElements()
    {
      List<Point2D> p;
      Point2D dynamicPoint;

      base.GenerateElements();

      p = CreatePoints(41);
      dynamicPoint = new Point2D();
      dynamicPoint.x = 0 + 0;
      dynamicPoint.y = 0 + fH / 2d;
      if (viewMode == Interface2D.Views.Front)
      {
        p[0].x = 0;
        p[0].y = 0;
        // p[1] to p[7] trace the left half of the profile. With B = 50, s = 4 and r2 = 3, p[1] =
        // (-25, 0), p[7] = (-25, 1) and p[2] = (-22, 4).
        p[1].x = p[0].x - fB / 2d;
        p[1].y = p[0].y;
        p[2].x = p[1].x + fr2;
        p[2].y = p[1].y + fs;
        p[3].x = p[0].x - fs / 2d - fr1;
        p[3].y = p[2].y;
        p[4].x = p[3].x + fr1;
        p[4].y = p[3].y + fr1;
        p[5].x = p[4].x;
        p[5].y = p[0].y + fH - fs / 2d;
        p[6].x = p[0].x;
        p[6].y = p[0].y + fH;
        p[7].x = p[1].x;
        p[7].y = p[2].y - fr2;
        // p[10], p[11] and p[12] are arc centers; angles are measured from the positive x axis.
        // The r2 arc around p[10] from π/2 to π joins p[2] to p[7], and the r1 arc around p[12]
        // from 3π/2 to 2π joins p[3] to p[4]. The s/2 arc around p[11] from π/2 to π joins p[6] at
        // the top to p[5].
        p[10].x = p[2].x;
        p[10].y = p[7].y;
        p[11].x = p[0].x;
        p[11].y = p[5].y;
        p[12].x = p[3].x;
        p[12].y = p[4].y;

        SetLayerColorLineTyp(LineTypes.FOR_PARTLINES);
        AddMirrorXLine(p[0], p[1], p[0].x);
        AddMirrorXLine(p[7], p[1], p[0].x);
        AddMirrorXLine(p[2], p[3], p[0].x);
        AddMirrorXLine(p[4], p[5], p[0].x);
        AddMirrorXArc(p[10], fr2, Math.PI / 2d, Math.PI, p[0].x);
        AddMirrorXArc(p[11], fs / 2d, Math.PI / 2d, Math.PI, p[0].x);
        AddMirrorXArc(p[12], fr1, 3 * Math.PI / 2d, 2 * Math.PI, p[0].x);
        AddMarkPoint(dynamicPoint, p[0], "p0");
        AddMarkPoint(dynamicPoint, p[1], "p1");
        AddMarkPoint(dynamicPoint, p[2], "p2");
        AddMarkPoint(dynamicPoint, p[3], "p3");
        AddMarkPoint(dynamicPoint, p[4], "p4");
        AddMarkPoint(dynamicPoint, p[5], "p5");
        AddMarkPoint(dynamicPoint, p[6], "p6");
        AddMarkPoint(dynamicPoint, p[7], "p7");
        AddMarkPoint(dynamicPoint, p[10], "p10");
        AddMarkPoint(dynamicPoint, p[11], "p11");
        AddMarkPoint(dynamicPoint, p[12], "p12");
      }
      else
      {
        // The side view reuses p[0] to p[5] for a rectangle from (-L/2, 0) to (L/2, H) and a line
        // across it at y = s.
        p[0].x = 0 - fL / 2d;
        p[0].y = 0;
        p[1].x = p[0].x + fL;
        p[1].y = p[0].y;
        p[2].x = p[1].x;
        p[2].y = p[1].y + fH;
        p[3].x = p[0].x;
        p[3].y = p[2].y;
        p[4].x = p[0].x;
        p[4].y = p[0].y + fs;
        p[5].x = p[1].x;
        p[5].y = p[4].y;

        SetLayerColorLineTyp(LineTypes.FOR_PARTLINES);
        AddPolygon(new List<Point2D>{p[0], p[1], p[2], p[3]});
        AddLine(p[4], p[5]);
        AddMarkPoint(dynamicPoint, p[0], "p0");
        AddMarkPoint(dynamicPoint, p[1], "p1");
        AddMarkPoint(dynamicPoint, p[2], "p2");
        AddMarkPoint(dynamicPoint, p[3], "p3");
        AddMarkPoint(dynamicPoint, p[4], "p4");
        AddMarkPoint(dynamicPoint, p[5], "p5");
      }
    }
    #endregion IDraw

    #region Creator
    new public class Creator : PartCreatorBase, IPartCreatorFromType
    {
      #region IPartCreator
      /// <summary>
      /// The span from DimensionCode through DimensionConstructionFormCode must read "11". The
      /// length check keeps Substring in range.
      /// </summary>
      public override bool IsResponsibleFor(string PartNo)
      {
        if (PartNo.Length < (int)EnumPositions.DimensionConstructionFormCode + 1)
          return false;
        else
          return PartNo.StartsWith("57")
            && PartNo.Substring((int)EnumPositions.DimensionCode, (int)EnumPositions.DimensionConstructionFormCode + 1 - (int)EnumPositions.DimensionCode) == "11";
      }

      public IPart Create(IPartFactory PartFactory, ICreateParameter Parameter)
      {
        if (!IsResponsibleFor(Parameter.TypeNo))
          return null;
        return new TTyp57_11(PartFactory, Parameter);
      }
      #endregion IPartCreator
    }
    #endregion Creator
  }
}
