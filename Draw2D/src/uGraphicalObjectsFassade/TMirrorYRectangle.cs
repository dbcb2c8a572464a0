/*
 * Draws an axis-aligned rectangle given by two opposite corners, plus its mirror across the
 * horizontal line y = fMirrorYPos. The constructor copies the corners and computes the mirrored
 * corners once. Draw derives the two missing corners of each rectangle from the stored ones, and
 * Bounds covers all four stored corners.
 */
using System;
using System.Linq;
using Draw2D;
using uTypes;

namespace uGraphicalObjectsFassade
{
    /// <summary> Rechteck (4-Eck mit rechten Winkels) </summary>
    public class TMirrorYRectangle : TGraphicalObject
    {
        Point2D fEdge1;
        Point2D fEdge2;

        double fMirrorYPos;
        Point2D fMirrorEdge1 = new Point2D();
        Point2D fMirrorEdge2 = new Point2D();

        /// <summary>bounding rectangle for drawn object</summary>
        public override IBounds Bounds
        {
            get
            {
                // Both box corners start at Edge1, and CheckPt then widens the box over the other
                // three stored corners.
                TBounds bounds = new TBounds();
                bounds.TopLeft = (Point2D)fEdge1.Clone();
                bounds.BottomRight = (Point2D)fEdge1.Clone();
                uGraphicalObjectsFassade.CheckPt(fEdge2, bounds.TopLeft, bounds.BottomRight);
                uGraphicalObjectsFassade.CheckPt(fMirrorEdge1, bounds.TopLeft, bounds.BottomRight);
                uGraphicalObjectsFassade.CheckPt(fMirrorEdge2, bounds.TopLeft, bounds.BottomRight);
                return bounds;
            }
        }

        public TMirrorYRectangle(Point2D Edge1, Point2D Edge2, double MirrorYPos, LineTypes Style)
            : base(Style)
        {
            // Copies are kept, so later changes to the caller's points do not move the rectangle.
            fEdge1 = (Point2D)Edge1.Clone();
            fEdge2 = (Point2D)Edge2.Clone();
            fMirrorYPos = MirrorYPos;
            // Spiegelpunkt um X-Wert an Y-Achse spiegeln)
            fMirrorEdge1.x = fEdge1.x;
            // With fMirrorYPos = 2 and Edge1.y = 5, the mirrored corner lands at y = -1; x is
            // unchanged.
            fMirrorEdge1.y = fMirrorYPos + (fMirrorYPos - fEdge1.y);
            // Spiegelpunkt um X-Wert an Y-Achse spiegeln)
            fMirrorEdge2.x = fEdge2.x;
            fMirrorEdge2.y = fMirrorYPos + (fMirrorYPos - fEdge2.y);
        }

        /// <summary>
        /// draw rectangle from edge points
        /// </summary>
        /// <param name="CadApp"></param>
        public override void Draw(ICadApplication CadApp)
        {
            base.Draw(CadApp);

            Point2D pt1;
            Point2D pt2 = new Point2D();
            Point2D pt3;
            Point2D pt4 = new Point2D();

            // pt1 and pt3 are the stored edges themselves, not copies.
            pt1 = fEdge1;
            // The missing corners mix the x of one edge with the y of the other. Edges (0,0) and
            // (4,3) give (0,3) and (4,0), and the four lines run around the outline in that order.
            pt2.x = fEdge1.x;
            pt2.y = fEdge2.y;
            pt3 = fEdge2;
            pt4.x = fEdge2.x;
            pt4.y = fEdge1.y;

            CadApp.Line(pt1, pt2);
            CadApp.Line(pt2, pt3);
            CadApp.Line(pt3, pt4);
            CadApp.Line(pt4, pt1);

            // pt2 and pt4 are reused for the mirrored rectangle after the first four lines have
            // been issued.
            pt1 = fMirrorEdge1;
            pt2.x = fMirrorEdge1.x;
            pt2.y = fMirrorEdge2.y;
            pt3 = fMirrorEdge2;
            pt4.x = fMirrorEdge2.x;
            pt4.y = fMirrorEdge1.y;

            CadApp.Line(pt1, pt2);
            CadApp.Line(pt2, pt3);
            CadApp.Line(pt3, pt4);
            CadApp.Line(pt4, pt1);
        }

        /// <summary>get string for debugging</summary>
        /// <returns>string for debugging</returns>
        public override string Debug
        {
            get
            {

                // Reports both stored edges and the mirror position.
                return String.Format("MirrorYRectAngle : Edge1 = [{0}; {1}]; Edge2 = [{2}; {3}]; MirrorXPos = {4}",
                                 fEdge1.x, fEdge1.y, fEdge2.x, fEdge2.y, fMirrorYPos);
            }
        }

    }
}
