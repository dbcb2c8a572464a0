/*
 * Draws an open polyline and its mirror image across the horizontal line y = fMirrorYPos. The
 * constructor computes the mirrored points once, and Draw and Bounds use both lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Draw2D;
using uTypes;

namespace uGraphicalObjectsFassade
{
    public class TMirrorYPolyLine : TGraphicalObject
    {
        protected List<Point2D> points;
        protected List<Point2D> mirrorPoints;
        protected double fMirrorYPos;

        public override IBounds Bounds
        {
            get
            {
                // With no points both loops are skipped and null is returned; otherwise the box
                // starts at the first point and widens over all the others.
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

        public TMirrorYPolyLine(List<Point2D> points, double MirrorYPos, LineTypes Style)
            : base(Style)
        {
            // Keeps the caller's list itself, not a copy, while mirrorPoints are computed now.
            // Later edits to that list change the drawn original but not its mirror.
            this.points = points;
            mirrorPoints = new List<Point2D>();
            fMirrorYPos = MirrorYPos;
            // Mirroring across y = m gives y' = 2m - y and keeps x; with m = 0, y = 4 maps to -4.
            foreach (Point2D pt in points)
            {
                // Spiegelpunkt um X-Wert an Y-Achse spiegeln)
                mirrorPoints.Add(new Point2D(pt.x, fMirrorYPos + (fMirrorYPos - pt.y)));
            }
        }

        public override void Draw(ICadApplication CadApp)
        {
            base.Draw(CadApp);
            Point2D start = null;
            foreach (Point2D pt in points)
            {
                // Each point joins the previous one, with no closing segment.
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
                return String.Format("MirrorYPolyLine start at [{0}; {1}]; total number of points = {2} )",
                      points[0].x, points[0].y, points.Count);
            }
        }
    }
}
