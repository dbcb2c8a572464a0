/*
 * Static helpers that move points and axis-aligned bounds in place. Points are rotated about the
 * origin by an angle in radians, or shifted by an offset point. Bounds are rotated by turning
 * their four corners and taking the enclosing box again, or shifted by moving both stored corners.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Interface2D;
using Draw2D;
using uTypes;

namespace u2Dfuncs
{
    class u2Dfuncs
    {
        public static void RotatePoint(IPoint2D p, double RotAngle)
        {
            // The copy keeps the original x for the second formula, because writing p.x first and
            // then reading it would rotate with an already changed x. Example: (1,0) turned by π/2
            // gives (0,1).
            Point2D loP = new Point2D(p.x, p.y);
            p.x = loP.x * Math.Cos(RotAngle) - loP.y * Math.Sin(RotAngle);
            p.y = loP.x * Math.Sin(RotAngle) + loP.y * Math.Cos(RotAngle);
        }

        public static void RotatePoints(List<Point2D> points, double RotAngle)
        {
            foreach (Point2D ploP in points)
                RotatePoint(ploP, RotAngle);
        }

        public static void TranslatePoint(IPoint2D p, IPoint2D pInsert)
        {
            p.x += pInsert.x;
            p.y += pInsert.y;
        }

        public static void TranslatePoints(List<Point2D> points, IPoint2D pInsert)
        {
            foreach (Point2D loP in points)
                TranslatePoint(loP, pInsert);
        }

        public static void RotateBounds(IBounds b, IAngle RotAngle)
        {
            RotateBounds(b, RotAngle.Radian);
        }

        public static void RotateBounds(IBounds b, double RotAngle)
        {
            // All four corners are needed because after a rotation any of them can become the
            // extreme in x or y.
            Point2D p1 = new Point2D(b.TopLeft.x, b.TopLeft.y),
                p2 = new Point2D(b.BottomRight.x, b.BottomRight.y),
                p3 = new Point2D(b.BottomRight.x, b.TopLeft.y),
                p4 = new Point2D(b.TopLeft.x, b.BottomRight.y);
            RotatePoint(p1, RotAngle);
            RotatePoint(p2, RotAngle);
            RotatePoint(p3, RotAngle);
            RotatePoint(p4, RotAngle);
            // TopLeft takes the largest y and BottomRight the smallest, so y is treated as growing
            // upward. Example: the box (0,1)-(1,0) turned by π/2 has corners (-1,0), (0,1), (-1,1)
            // and (0,0), giving x -1..0 and y 0..1.
            b.TopLeft.x = Math.Min(Math.Min(p1.x, p2.x), Math.Min(p3.x, p4.x));
            b.TopLeft.y = Math.Max(Math.Max(p1.y, p2.y), Math.Max(p3.y, p4.y));
            b.BottomRight.x = Math.Max(Math.Max(p1.x, p2.x), Math.Max(p3.x, p4.x));
            b.BottomRight.y = Math.Min(Math.Min(p1.y, p2.y), Math.Min(p3.y, p4.y));
        }

        public static void TranslateBounds(IBounds b, IPoint2D pInsert)
        {
            TranslatePoint(b.TopLeft, pInsert);
            TranslatePoint(b.BottomRight, pInsert);
        }
    }
}
