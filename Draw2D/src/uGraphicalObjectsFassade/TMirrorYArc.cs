using Draw2D;
using System;
using System.Linq;
using uTypes;

namespace uGraphicalObjectsFassade
{
    /// <summary>
    /// Holds one arc and its copy reflected about the horizontal line y = fMirrorYPos; both are
    /// drawn with the same style.
    /// </summary>
    public class TMirrorYArc : TGraphicalObject
    {
        Point2D fMirrorCenterPt = new Point2D();
        double fMirrorYPos;
        Point2D fCenterPt;
        double fRadius;
        double fStartAngle;
        double fEndAngle;
        double fMirrorStartAngle;
        double fMirrorEndAngle;
        Point2D fStartPt;
        Point2D fEndPt;
        Point2D fPt1;
        Point2D fPt2;
        Point2D fPt3;

        public override IBounds Bounds
        {
            get
            {
                // The box is taken from both centers plus or minus the radius, so it encloses the
                // two full circles, not just the arc spans.
                return new TBounds()
                {
                    TopLeft = new Point2D(Math.Min(fCenterPt.x, fMirrorCenterPt.x) - fRadius, Math.Max(fCenterPt.y, fMirrorCenterPt.y) + fRadius),
                    BottomRight = new Point2D(Math.Max(fCenterPt.x, fMirrorCenterPt.x) + fRadius, Math.Min(fCenterPt.y, fMirrorCenterPt.y) - fRadius),
                };
            }
        }

        /// <summary>
        /// Arc from given center, radius, start and end angle.
        /// </summary>
        /// <param name="CenterPt">arc center point</param>
        /// <param name="radius">arc radius</param>
        /// <param name="StartAngle">first arc point, radiant, beginns at 0 (right middle), 90° over (uper center), 180° (left middle), 270° (center bottom)</param>
        /// <param name="EndAngle">second arc point, radiant, beginns at 0 (right middle), 90° over (uper center), 180° (left middle), 270° (center bottom)</param>
        /// <param name="MirrorYPos">Y coordinate for mirroring</param>
        /// <param name="Style">line style</param>
        public TMirrorYArc(Point2D CenterPt, double radius, double StartAngle, double EndAngle,
                               double MirrorYPos, LineTypes Style)
            : base(Style)
        {
            // The center is cloned, so later changes to the caller's point do not move this arc.
            fCenterPt = (Point2D)CenterPt.Clone();
            fRadius = radius;
            fStartAngle = StartAngle;
            fEndAngle = EndAngle;
            fMirrorYPos = MirrorYPos;
            CalcMirrorData();
        }

        /// <summary>
        /// Arc from given center, start and end point.
        /// </summary>
        /// <param name="CenterPt">arc center point</param>
        /// <param name="StartPt">arc start point</param>
        /// <param name="EndPt">arc end point</param>
        /// <param name="MirrorYPos">Y coordinate for mirroring</param>
        /// <param name="Style">line style</param>  
        public TMirrorYArc(Point2D CenterPt, Point2D StartPt, Point2D EndPt, double MirrorYPos, LineTypes Style)
            : base(Style)
        {
            // The radius and angles come from the start point; the end point only gives a
            // direction, so an end point at another distance still ends on this radius.
            fRadius = Math.Sqrt(Math.Pow(StartPt.x - CenterPt.x, 2.0) + Math.Pow(StartPt.y - CenterPt.y, 2.0));
            // Atan2 returns angles in -PI..PI, for example (0,1) relative to the center gives
            // PI/2.
            fStartAngle = Math.Atan2(StartPt.y - CenterPt.y, StartPt.x - CenterPt.x);
            fEndAngle = Math.Atan2(EndPt.y - CenterPt.y, EndPt.x - CenterPt.x);
            fCenterPt = (Point2D)CenterPt.Clone();
            fStartPt = (Point2D)StartPt.Clone();
            fEndPt = (Point2D)EndPt.Clone();
            fMirrorYPos = MirrorYPos;
            CalcMirrorData();
        }

        /// <summary>
        /// Must run after the center, angles and fMirrorYPos are set; every constructor and
        /// CreateFrom3Pts call it last.
        /// </summary>
        private void CalcMirrorData()
        {
            // Reflection about a horizontal line keeps x, for example center y = 2 with
            // fMirrorYPos = 5 gives mirrored y = 8.
            fMirrorCenterPt.x = fCenterPt.x;
            // Spiegelpunkt um X-Wert an Y-Achse spiegeln)
            fMirrorCenterPt.y = fMirrorYPos + (fMirrorYPos - fCenterPt.y);
            // Winkel des gespiegelten Bogens negiert und vertauscht
            fMirrorStartAngle = -fEndAngle;
            // Both angles are negated and swapped, keeping the arc's sweep length and direction.
            fMirrorEndAngle = -fStartAngle;
        }

        /// <summary>
        /// Creates an empty arc, used when defining an arc from three given points.
        /// </summary>
        /// <param name="Style">line style</param>
        protected TMirrorYArc(LineTypes Style)
            : base(Style)
        {
            fCenterPt = new Point2D();
        }

        /// <summary>
        /// Builds an arc through three points and throws if CalcArcParams reports that no arc can
        /// be computed.
        /// </summary>
        public static TMirrorYArc CreateFrom3Pts(Point2D pt1, Point2D pt2, Point2D pt3, double MirrorYPos, LineTypes Style)
        {
            TMirrorYArc Arc = new TMirrorYArc(Style);
            Arc.fPt1 = (Point2D)pt1.Clone();
            Arc.fPt2 = (Point2D)pt2.Clone();
            Arc.fPt3 = (Point2D)pt3.Clone();
            // CalcArcParams writes the center into Arc.fCenterPt, which the protected constructor
            // creates.
            if (!calcUnit.calcUnit.CalcArcParams(pt1.x, pt1.y, pt2.x, pt2.y, pt3.x, pt3.y, Arc.fCenterPt, ref Arc.fRadius, ref Arc.fStartAngle, ref Arc.fEndAngle))
            {
                throw new Exception("TMirrorYArc.CreateFrom3Pts error: TMirrorYArc calculation not possible !");
            }
            // The mirror data is set only after the arc parameters succeed, so a failed call never
            // yields a half-built arc.
            Arc.fMirrorYPos = MirrorYPos;
            Arc.CalcMirrorData();
            return Arc;
        }

        /// <summary>
        /// draw arc and its mirrored arc
        /// </summary>
        /// <param name="CadApp"></param>
        public override void Draw(ICadApplication CadApp)
        {
            // The base call comes first, before either arc is sent.
            base.Draw(CadApp);
            CadApp.Arc(fCenterPt, fRadius, fStartAngle, fEndAngle);
            CadApp.Arc(fMirrorCenterPt, fRadius, fMirrorStartAngle, fMirrorEndAngle);
        }
        /// <summary>get string for debugging</summary>
        /// <returns>string for debugging</returns>
        public override string Debug
        {
            get
            {

                // The label reads MirrorXPos, but the value printed is fMirrorYPos.
                return String.Format("MirrorYArc : CenterPt = [{0}; {1}]; Radius = {2}; MirrorXPos = {3}; MirrorCenterPt = [{4}; {5}]",
                                 fCenterPt.x, fCenterPt.y, fRadius, fMirrorYPos, fMirrorCenterPt.x, fMirrorCenterPt.y);
            }
        }

    }
}
