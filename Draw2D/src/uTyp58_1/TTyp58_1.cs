/*
 * Draws a type 58 part whose character 5 is '1' or '2', with the front and side views sharing one
 * point layout. Both views draw a base rectangle fA wide and ft high and an open frame on top of
 * it. They also draw two vertical lines at x = ±fDxs/2 and an arc joining the upper ends of those
 * lines. The views differ only in how far the lines reach and where the arc center lies. The
 * dimension fields are inherited from TTyp58, and mark points are labelled relative to (0, fL/2).
 */
#region USING
using System;
using System.Collections.Generic;

using Draw2D;

using uTypes;
using uIntTyp58_1;
using uPartInterfaces;
using uTyp58;
#endregion USING

namespace uTyp58_1
{
  public class TTyp58_1 : TTyp58, ITyp58_1
  {
    #region Constructor
    private TTyp58_1(IPartFactory PartFactory, ICreateParameter Parameter) : base(PartFactory, Parameter) { }
    #endregion Constructor

    #region IDraw
    protected override void GenerateElements()
    {
      List<Point2D> p;
      Point2D dynamicPoint;
      double d;

      base.GenerateElements();

      p = CreatePoints(41);
      dynamicPoint = new Point2D();
      dynamicPoint.x = 0 + 0;
      dynamicPoint.y = 0 + fL / 2d;
      if (viewMode == Interface2D.Views.Front)
      {
        p[0].x = 0 - fA / 2d;
        p[0].y = 0;
        p[1].x = p[0].x + fA;
        p[1].y = p[0].y;
        p[2].x = p[1].x;
        p[2].y = p[1].y + ft;
        p[3].x = p[0].x;
        p[3].y = p[2].y;
        // p[4] to p[7] form a three-sided frame fDxs + 2·ft_Tele wide and fH_Tele high. The frame
        // is centered on x = 0 and stands on the base at y = ft.
        p[4].x = 0 + fDxs / 2d + ft_Tele;
        p[4].y = p[2].y;
        p[5].x = p[4].x;
        p[5].y = p[4].y + fH_Tele;
        p[6].x = p[5].x - fDxs - 2d * ft_Tele;
        p[6].y = p[5].y;
        p[7].x = p[6].x;
        p[7].y = p[4].y;
        p[8].x = 0 + fDxs / 2d;
        p[8].y = p[5].y;
        p[9].x = p[8].x - fDxs;
        p[9].y = p[8].y;
        p[10].x = p[8].x;
        p[10].y = 0 + fL;
        p[11].x = p[10].x - fDxs;
        p[11].y = p[10].y;
        p[12].x = 0;
        // The center p[12] lies fDxs·√3/2 below the line ends p[10] and p[11], so both ends are
        // exactly fDxs from it and the arc spans 60 degrees. With fDxs = 10 the center is about
        // 8.66 below y = fL and the radius is 10.
        d = fDxs * Math.Sqrt(3) * 0.5;
        p[12].y = p[10].y - d;

        SetLayerColorLineTyp(LineTypes.FOR_PARTLINES);
        AddPolygon(new List<Point2D>{p[0], p[1], p[2], p[3]});
        AddPolyLine(new List<Point2D>{p[4], p[5], p[6], p[7]});
        AddLine(p[8], p[10]);
        AddLine(p[9], p[11]);
        AddArcCenter2Points(p[12], p[10], p[11]);
        AddMarkPoint(dynamicPoint, p[0], "p0");
        AddMarkPoint(dynamicPoint, p[1], "p1");
        AddMarkPoint(dynamicPoint, p[2], "p2");
        AddMarkPoint(dynamicPoint, p[3], "p3");
        AddMarkPoint(dynamicPoint, p[4], "p4");
        AddMarkPoint(dynamicPoint, p[5], "p5");
        AddMarkPoint(dynamicPoint, p[6], "p6");
        AddMarkPoint(dynamicPoint, p[7], "p7");
        AddMarkPoint(dynamicPoint, p[8], "p8");
        AddMarkPoint(dynamicPoint, p[9], "p9");
        AddMarkPoint(dynamicPoint, p[10], "p10");
        AddMarkPoint(dynamicPoint, p[11], "p11");
        AddMarkPoint(dynamicPoint, p[12], "p12");
      }
      else
      {
        p[0].x = 0 - fA / 2d;
        p[0].y = 0;
        p[1].x = p[0].x + fA;
        p[1].y = p[0].y;
        p[2].x = p[1].x;
        p[2].y = p[1].y + ft;
        p[3].x = p[0].x;
        p[3].y = p[2].y;
        p[4].x = 0 + fDxs / 2d + ft_Tele;
        p[4].y = p[2].y;
        p[5].x = p[4].x;
        p[5].y = p[4].y + fH_Tele;
        p[6].x = p[5].x - fDxs - 2d * ft_Tele;
        p[6].y = p[5].y;
        p[7].x = p[6].x;
        p[7].y = p[4].y;
        p[8].x = 0 + fDxs / 2d;
        p[8].y = p[5].y;
        p[9].x = p[8].x - fDxs;
        p[9].y = p[8].y;
        p[10].x = p[8].x;
        d = fDxs * Math.Sqrt(3) * 0.5;
        // In the side view the line ends rise to fL - fDxs·√3/2 + fDxs, about fL + 1.34 for fDxs =
        // 10. The arc center sits above y = fL by half of what GetOdFromKey returns for characters
        // 2 and 3 of the type number.
        p[10].y = 0 + fL - d + fDxs;
        p[11].x = p[10].x - fDxs;
        p[11].y = p[10].y;
        p[12].x = 0;
        p[12].y = 0 + fL + GetOdFromKey(fTypeNo.Substring(2, 2)) / 2d;

        SetLayerColorLineTyp(LineTypes.FOR_PARTLINES);
        AddPolygon(new List<Point2D>{p[0], p[1], p[2], p[3]});
        AddPolyLine(new List<Point2D>{p[4], p[5], p[6], p[7]});
        AddLine(p[8], p[10]);
        AddLine(p[9], p[11]);
        // The arc end points are passed as p[11], p[10] here, the reverse of the order used in the
        // front view.
        AddArcCenter2Points(p[12], p[11], p[10]);
        AddMarkPoint(dynamicPoint, p[0], "p0");
        AddMarkPoint(dynamicPoint, p[1], "p1");
        AddMarkPoint(dynamicPoint, p[2], "p2");
        AddMarkPoint(dynamicPoint, p[3], "p3");
        AddMarkPoint(dynamicPoint, p[4], "p4");
        AddMarkPoint(dynamicPoint, p[5], "p5");
        AddMarkPoint(dynamicPoint, p[6], "p6");
        AddMarkPoint(dynamicPoint, p[7], "p7");
        AddMarkPoint(dynamicPoint, p[8], "p8");
        AddMarkPoint(dynamicPoint, p[9], "p9");
        AddMarkPoint(dynamicPoint, p[10], "p10");
        AddMarkPoint(dynamicPoint, p[11], "p11");
        AddMarkPoint(dynamicPoint, p[12], "p12");
      }
    }
    #endregion IDraw

    #region Creator
    new public class Creator : PartCreatorBase, IPartCreatorFromType
    {
      #region IPartCreator
      /// <summary>
      /// Both '1' and '2' at position 5 go to this one class. Type numbers shorter than six
      /// characters are rejected before any character is indexed.
      /// </summary>
      public override bool IsResponsibleFor(string PartNo)
      {
        if (PartNo.Length < 6)
          return false;
        else
          return PartNo.StartsWith("58")
            && (PartNo[5] == '1' || PartNo[5] == '2');
      }

      public IPart Create(IPartFactory PartFactory, ICreateParameter Parameter)
      {
        if (!IsResponsibleFor(Parameter.TypeNo))
          return null;
        return new TTyp58_1(PartFactory, Parameter);
      }
      #endregion IPartCreator
    }
    #endregion Creator
  }
}
