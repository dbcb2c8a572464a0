/*
 * Draws a type 57 part whose dimension code reads "12", as a front profile or a side view. The
 * front view builds the left half of the profile from H, B, s, r1, r2 and r3. It draws that half
 * with mirrored lines and arcs about x = p[0].x, which is 0. The side view is an L by B rectangle
 * with a help line at height s. Both views label mark points relative to (0, H/2).
 */
#region USING
using System;
using System.Collections.Generic;

using Draw2D;

using uTypes;
using uIntTyp57_12;
using uPartInterfaces;
using uTyp57;
#endregion USING

namespace uTyp57_12
{
  public class TTyp57_12 : TTyp57, ITyp57_12
  {
    #region Constructor
    private TTyp57_12(IPartFactory PartFactory, ICreateParameter Parameter) : base(PartFactory, Parameter) { }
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
        p[1].x = p[0].x - fH / 2d;
        p[1].y = p[0].y;
        p[2].x = p[1].x;
        p[2].y = p[1].y + fB;
        // p[3] and p[4] place the inner side at x = -H/2 + r3. With H = 40, B = 30, r3 = 5 and r2
        // = 2, this gives p[2] = (-20, 30), p[3] = (-17, 30) and p[4] = (-15, 28).
        p[3].x = p[2].x + fr3 - fr2;
        p[3].y = p[2].y;
        p[4].x = p[3].x + fr2;
        p[4].y = p[3].y - fr2;
        p[5].x = p[4].x;
        p[5].y = p[0].y + fs + fr1;
        p[6].x = p[5].x + fr1;
        p[6].y = p[5].y - fr1;
        p[7].x = p[0].x;
        p[7].y = p[6].y;
        // p[10] and p[11] are arc centers; angles are measured from the positive x axis. The r2
        // arc around p[11] from 0 to π/2 joins p[4] to p[3], and the r1 arc around p[10] from π to
        // 3π/2 joins p[5] to p[6]. The line p[6]-p[7] then closes the profile at height s.
        p[10].x = p[6].x;
        p[10].y = p[5].y;
        p[11].x = p[3].x;
        p[11].y = p[4].y;

        SetLayerColorLineTyp(LineTypes.FOR_PARTLINES);
        AddMirrorXLine(p[0], p[1], p[0].x);
        AddMirrorXLine(p[1], p[2], p[0].x);
        AddMirrorXLine(p[2], p[3], p[0].x);
        AddMirrorXLine(p[4], p[5], p[0].x);
        AddMirrorXLine(p[6], p[7], p[0].x);
        AddMirrorXArc(p[10], fr1, Math.PI, 3 * Math.PI / 2d, p[0].x);
        AddMirrorXArc(p[11], fr2, 0, Math.PI / 2, p[0].x);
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
      }
      else
      {
        p[0].x = 0 - fL / 2d;
        p[0].y = 0;
        p[1].x = p[0].x + fL;
        p[1].y = p[0].y;
        p[2].x = p[1].x;
        p[2].y = p[1].y + fB;
        p[3].x = p[0].x;
        p[3].y = p[2].y;
        p[4].x = p[0].x;
        p[4].y = p[0].y + fs;
        p[5].x = p[1].x;
        p[5].y = p[4].y;

        SetLayerColorLineTyp(LineTypes.FOR_PARTLINES);
        AddPolygon(new List<Point2D>{p[0], p[1], p[2], p[3]});
        // Only the line at height s goes on the help-line layer; the rectangle stays on the
        // part-line layer.
        SetLayerColorLineTyp(LineTypes.FOR_HELPLINES);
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
      /// The characters from DimensionCode through DimensionConstructionFormCode must read "12", so
      /// the match needs that span to be exactly two characters. The length check keeps Substring
      /// in range.
      /// </summary>
      public override bool IsResponsibleFor(string PartNo)
      {
        if (PartNo.Length < (int)EnumPositions.DimensionConstructionFormCode + 1)
          return false;
        else
          return PartNo.StartsWith("57")
            && PartNo.Substring((int)EnumPositions.DimensionCode, (int)EnumPositions.DimensionConstructionFormCode + 1 - (int)EnumPositions.DimensionCode) == "12";
      }

      public IPart Create(IPartFactory PartFactory, ICreateParameter Parameter)
      {
        if (!IsResponsibleFor(Parameter.TypeNo))
          return null;
        return new TTyp57_12(PartFactory, Parameter);
      }
      #endregion IPartCreator
    }
    #endregion Creator
  }
}
