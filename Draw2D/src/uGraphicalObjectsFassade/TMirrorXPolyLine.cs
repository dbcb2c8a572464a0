/*
 * Draws an open polyline and its mirror image across the vertical line x = fMirrorXPos. The
 * constructor copies each point and computes its mirror once, and Draw and Bounds then use both
 * lists. Later changes to the caller's points have no effect.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Draw2D;
using uTypes;

namespace uGraphicalObjectsFassade
{
    public class TMirrorXPolyLine : TGraphicalObject
    {
        /// <summary>
        /// points and mirrorPoints run in parallel: the same index holds a point and its mirror.
        /// </summary>
        protected List<Point2D> points;
        protected List<Point2D> mirrorPoints;
        protected double fMirrorXPos;

        public override IBounds Bounds
        {
            get
            {
                // With no points both loops are skipped and null is returned; otherwise the box
                // starts at the first point and CheckPt widens it.
                TBounds Result = null;
                foreach (Point2D pt in points)
                {
                    if (Result == null)
                    {
                        Result = new TBounds();
                        Result.TopLeft.x = pt.x;
                        Result.TopLeft.y = pt.y;
                        Result.BottomRight.x = pt.x;
                        Result.BottomRight.y = pt.y;
                    }
                    else
                    {
                        uGraphicalObjectsFassade.CheckPt(pt, Result.TopLeft, Result.BottomRight);
                    }
                }
                foreach (Point2D pt in mirrorPoints)
                {
                    uGraphicalObjectsFassade.CheckPt(pt, Result.TopLeft, Result.BottomRight);
                }
                return Result;
            }
        }

        public TMirrorXPolyLine(List<Point2D> points, double MirrorXPos, LineTypes Style)
            : base(Style)
        {
            this.points = new List<Point2D>();
            mirrorPoints = new List<Point2D>();
            fMirrorXPos = MirrorXPos;
            foreach (Point2D pt in points)
            {
                // Mirroring across x = m gives x' = 2m - x and keeps y; with m = 5, a point at x =
                // 3 maps to x = 7.
                this.points.Add((Point2D)pt.Clone());
                // Spiegelpunkt um Y-Wert an X-Achse spiegeln)
                mirrorPoints.Add(new Point2D(fMirrorXPos + (fMirrorXPos - pt.x), pt.y));
            }
        }

        public override void Draw(ICadApplication CadApp)
        {
            base.Draw(CadApp);
            Point2D start = null;
            foreach (Point2D pt in points)
            {
                // Each point joins the previous one. There is no closing segment, and a single
                // point draws nothing.
                if (start != null)
                {
                    CadApp.Line(start, pt);
                }
                start = pt;
            }

            // Reset so the mirrored half does not start with a segment from the last original
            // point.
            start = null;
            foreach (Point2D pt in mirrorPoints)
            {
                if (start != null)
                {
                    CadApp.Line(start, pt);
                }
                start = pt;
            }
        }

        public override string Debug
        {
            get
            {
                // Reads points[0], so it throws on an empty polyline.
                return String.Format("MirrorXPolyLine start at [{0}; {1}]; total number of points = {2} )",
                      points[0].x, points[0].y, points.Count);
            }
        }
    }
}
