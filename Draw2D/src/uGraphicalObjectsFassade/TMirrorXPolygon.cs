/*
 * Closes a mirrored polyline into a polygon by adding the last-to-first segment on both halves
 * after the inherited open outline.
 */
using System.Collections.Generic;
using uTypes;
using System;

namespace  uGraphicalObjectsFassade
{
    public class TMirrorXPolygon : TMirrorXPolyLine
    {
        public TMirrorXPolygon(List<Point2D> points, double MirrorXPos, Draw2D.LineTypes Style)
                        : base(points, MirrorXPos, Style)
        {
        }

        public override void Draw(Draw2D.ICadApplication CadApp)
        {
            base.Draw(CadApp);
            // Needs at least one point, since an empty list throws ArgumentOutOfRangeException; a
            // single point gives a zero-length line.
            CadApp.Line(points[points.Count - 1], points[0]);
            CadApp.Line(mirrorPoints[mirrorPoints.Count - 1], mirrorPoints[0]);
        }

        public override string Debug
        {
            get
            {
                return String.Format("MirrorXPolygon start at [{0}; {1}]; total number of points = {2} )",
                      points[0].x, points[0].y, points.Count);
            }
        }
    }
}
