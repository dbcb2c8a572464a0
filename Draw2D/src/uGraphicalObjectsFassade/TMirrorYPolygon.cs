/*
 * Closes a Y-mirrored polyline into a polygon by adding the last-to-first segment on both halves
 * after the inherited open outline.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Draw2D;
using uTypes;

namespace  uGraphicalObjectsFassade
{
    public class TMirrorYPolygon : TMirrorYPolyLine
    {
        public TMirrorYPolygon(List<Point2D> points, double MirrorYPos, LineTypes Style)
                        : base(points, MirrorYPos, Style)
        {
        }
        public override void Draw(ICadApplication CadApp)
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
                return String.Format("MirrorYPolygon start at [{0}; {1}]; total number of points = {2} )",
                      points[0].x, points[0].y, points.Count);
            }
        }
    }
}
