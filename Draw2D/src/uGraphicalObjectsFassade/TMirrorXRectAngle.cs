using System;
using System.Linq;
using Draw2D;
using uTypes;

namespace uGraphicalObjectsFassade
{
    /// <summary> Rechteck (4-Eck mit rechten Winkels) </summary>
    public class TMirrorXRectAngle : TGraphicalObject
    {
        /// <summary>
        /// The edge points are stored by reference, so later changes to the caller's points move
        /// the original rectangle but not the mirrored copy computed in the constructor.
        /// </summary>
        Point2D fEdge1;
        Point2D fEdge2;

        double fMirrorXPos;
        Point2D fMirrorEdge1 = new Point2D();
        Point2D fMirrorEdge2 = new Point2D();

        /// <summary>bounding rectangle for drawn object</summary>
        public override IBounds Bounds
        {
            get
            {
                // Both corners start at Edge1, and CheckPt then widens the box over
                // the other three corners.
                TBounds bounds = new TBounds();
                bounds.TopLeft = (Point2D)fEdge1.Clone();
                bounds.BottomRight = (Point2D)fEdge1.Clone();
                uGraphicalObjectsFassade.CheckPt(fEdge2, bounds.TopLeft, bounds.BottomRight);
                uGraphicalObjectsFassade.CheckPt(fMirrorEdge1, bounds.TopLeft, bounds.BottomRight);
                uGraphicalObjectsFassade.CheckPt(fMirrorEdge2, bounds.TopLeft, bounds.BottomRight);
                return bounds;
            }
        }

        public TMirrorXRectAngle(Point2D Edge1, Point2D Edge2, double MirrorXPos, LineTypes Style)
            : base(Style)
        {
            fEdge1 = Edge1;
            fEdge2 = Edge2;
            fMirrorXPos = MirrorXPos;
            // Spiegelpunkt um Y-Wert an X-Achse spiegeln)
            fMirrorEdge1.x = fMirrorXPos + (fMirrorXPos - fEdge1.x);
            fMirrorEdge1.y = fEdge1.y;
            // Spiegelpunkt um Y-Wert an X-Achse spiegeln)
            fMirrorEdge2.x = fMirrorXPos + (fMirrorXPos - fEdge2.x);
            fMirrorEdge2.y = fEdge2.y;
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
            pt2.x = fEdge1.x;
            pt2.y = fEdge2.y;
            pt3 = fEdge2;
            pt4.x = fEdge2.x;
            pt4.y = fEdge1.y;

            // The corners are joined in the order Edge1, (Edge1.x, Edge2.y), Edge2, (Edge2.x,
            // Edge1.y), so the two edges are opposite corners.
            CadApp.Line(pt1, pt2);
            CadApp.Line(pt2, pt3);
            CadApp.Line(pt3, pt4);
            CadApp.Line(pt4, pt1);

            // pt2 and pt4 are reused for the mirror corners; this works only because the first
            // four lines have already been sent.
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

                return String.Format("MirrorXRectAngle : Edge1 = [{0}; {1}]; Edge2 = [{2}; {3}]; MirrorXPos = {4}",
                                 fEdge1.x, fEdge1.y, fEdge2.x, fEdge2.y, fMirrorXPos);
            }
        }

    }
}
