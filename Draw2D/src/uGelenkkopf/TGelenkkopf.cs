/*
 * Builds a part outline from six dimensions and draws it as a front or side view.
 * MapDimsToProperties copies the dimension values into the fields, and GenerateElements then picks
 * the view from viewMode. Each view fills a point list in part-local coordinates, with the base
 * center at the origin and the circle center at (0, H1). It rotates the points by RotAngle, moves
 * them by pInsert, and adds lines, arcs and circles, most of them mirrored across the vertical
 * through the moved pts[0].
 */
using System;
using System.Collections.Generic;
using uTypes;
using uPartInterfaces;
using Draw2D;
using Interface2D;

namespace uGelenkkopf
{
    /// <summary>Simple generate main 2d view for part "Gelenkkopf".</summary>
    public partial class TGelenkkopf : uPart.TPart, IGelenkkopf
    {
        /// <summary>
        /// Filled from the "Angle" dimension. It is used both to rotate the points and as an offset
        /// to arc angles in SideView, so both uses share one unit.
        /// </summary>
        double RotAngle;
        double B1;
        double B2;
        double H1;
        double d3;
        double SG;

        /// <summary>
        /// Insertion point that every view point is moved by after rotation.
        /// </summary>
        Point2D pInsert;

        /// <summary>
        /// Builds a part straight from values rather than from dimension records; the first two
        /// base arguments are passed as null.
        /// </summary>
        public static new IGelenkkopf Create(Views View, IPoint2D Position, double RotAngle, double B1, double B2, double H1, double d3, double SG)
        {
            return new TGelenkkopf(null, null, View, Position, RotAngle, B1, B2, H1, d3, SG);
        }


        /// <summary>
        /// The TDims indexer uppercases names, so "d3" is looked up as "D3". A missing name throws
        /// KeyNotFoundException, and fields later in the list are left unset.
        /// </summary>
        protected override void MapDimsToProperties()
        {
            RotAngle = fDims["Angle"].AsFloat;
            B1 = fDims["B1"].AsFloat;
            B2 = fDims["B2"].AsFloat;
            H1 = fDims["H1"].AsFloat;
            d3 = fDims["d3"].AsFloat;
            SG = fDims["SG"].AsFloat;
        }

        protected override void GenerateElements()
        {
            // Only the front and side views produce elements; any other view leaves the part
            // empty.
            switch (viewMode)
            {
                case Views.Front: FrontView(); break;
                case Views.Side: SideView(); break;
                default: break;
            }
        }

        private void FrontView()
        {
            // Uses indices 0 to 11: index 0 is the base center and index 1 the circle center (0,
            // H1).
            List<Point2D> pts = CreatePoints(12);

            double blend_rad;
            double offsetX;
            double offsetY;

            double abst;
            double abstandKreis;
            // Zero, so pts[3] sits at y = 0, level with the base.
            double Anf_Y_hilf = 0;

            Point2D tmpPt;

            pts[1].x = 0;
            pts[1].y = H1;

            pts[0].x = 0;
            pts[0].y = 0;

            pts[2].x = B2 / 2;
            pts[2].y = 0;

            pts[3].x = pts[2].x;
            pts[3].y = Anf_Y_hilf * B2;

            // pts[4] starts at (B1/2, H1), the side of the head circle of radius B1/2. It is
            // passed with pts[1] and the base corner pts[3] to the tangent calculation.
            pts[4].x = B1 / 2;
            pts[4].y = pts[1].y;

            tmpPt = pts[4];
            calcUnit.calcUnit.GetKreisTangente(B1 / 2, pts[1], pts[3], pts[4], ref tmpPt);

            // pts[5] is the top of that circle, so the arc from pts[4] to pts[5] around pts[1] is
            // a quarter circle.
            pts[5].x = pts[1].x;
            pts[5].y = pts[1].y + B1 / 2;

            pts[9].x = 0;
            pts[9].y = pts[3].y;

            // pts[11] lies B1 below pts[3]'s level on the axis and is the center of the unmirrored
            // arc through pts[3] and pts[10].
            pts[11].x = 0;
            pts[11].y = pts[3].y - B1;

            tmpPt = pts[10];
            calcUnit.calcUnit.GetSpiegelYPunkt(pts[0], pts[3], ref tmpPt);


            // The offset points up and to the left at 135 degrees. With B2 = 40, blend_rad = 4,
            // offsetX ≈ -2.83 and offsetY ≈ +2.83.
            blend_rad = 0.1 * B2;

            offsetX = blend_rad * Math.Cos(Math.PI * 3 / 4);
            offsetY = blend_rad * Math.Sin(Math.PI * 3 / 4);

            pts[6].x = pts[3].x + offsetX;
            pts[6].y = pts[3].y + offsetY;

            Point2D nextPoint = new Point2D();

            nextPoint.x = pts[4].x + offsetX;
            nextPoint.y = pts[4].y + offsetY;

            tmpPt = pts[7];
            // pts[6] and nextPoint are pts[3] and pts[4] shifted by the same offset, so this line
            // is parallel to pts[3]-pts[4]. Its crossing with line pts[1]-pts[4] is computed for
            // pts[7].
            calcUnit.calcUnit.GetGeradenSchnittPkt4Pts(ref tmpPt, pts[6], nextPoint, pts[1], pts[4]);

            // abst is the distance from the circle center to pts[7]. pts[8] sits that far straight
            // above it, so the arc from pts[7] to pts[8] around pts[1] keeps one radius.
            abst = Math.Sqrt(Math.Pow(pts[7].x - pts[1].x, 2) + Math.Pow(pts[7].y - pts[1].y, 2));

            pts[8].x = 0;
            pts[8].y = pts[1].y + abst;

            // Points are rotated while still local and only then moved to pInsert. The mirror axis
            // below is taken from the moved pts[0].
            u2Dfuncs.u2Dfuncs.RotatePoints(pts, RotAngle);
            u2Dfuncs.u2Dfuncs.TranslatePoints(pts, pInsert);

            SetLayerColorLineTyp(LineTypes.FOR_PARTLINES);

            AddMirrorXLine(pts[0], pts[2], pts[0].x); // unterer Strich (Untergrund) + Spiegelung

            AddMirrorXLine(pts[2], pts[3], pts[0].x);

            AddMirrorXLine(pts[3], pts[4], pts[0].x);

            AddMirrorXArcCenter2Points(pts[1], pts[4], pts[5], pts[0].x);

            // Three concentric circles at 1.0, 1.05 and 1.2 times d3/2; with d3 = 20 the radii are
            // 10, 10.5 and 12.
            abstandKreis = d3 / 2.0;
            AddCircle(pts[1], abstandKreis); // innenliegender Kreis

            abstandKreis = 1.05 * d3 / 2.0;
            AddCircle(pts[1], abstandKreis);

            abstandKreis = 1.2 * d3 / 2.0;
            AddCircle(pts[1], abstandKreis);

            AddMirrorXLine(pts[9], pts[3], pts[0].x);

            AddArcCenter2Points(pts[11], pts[3], pts[10]);

            AddMirrorXLine(pts[6], pts[7], pts[0].x);

            AddMirrorXArcCenter2Points(pts[1], pts[7], pts[8], pts[0].x);

            // Every point gets a mark relative to pts[6], labelled pg_f0 to pg_f11.
            for (int c = 0; c < pts.Count; c++)
            {
                AddMarkPoint(pts[6], pts[c], $"pg_f{c}");
            }
        }

        private void SideView()
        {
            // Uses indices 0 to 15, again with the base center at the origin and the circle center
            // at (0, H1).
            List<Point2D> pts = CreatePoints(16);

            // Zero, so pts[3] sits at y = 0.
            double differenz = 0;


            pts[0].x = 0;
            pts[0].y = 0;


            pts[1].x = 0;
            pts[1].y = H1;

            pts[2].x = B2 / 2;
            pts[2].y = 0;

            pts[3].x = pts[2].x;
            pts[3].y = differenz * B2;

            pts[15].x = 0;
            pts[15].y = pts[3].y - B1;


            double abstrich;
            // Distance from the base corner pts[3] to pts[15] at (0, -B1). With B2 = 40 and B1 =
            // 30 it is sqrt(20² + 30²) ≈ 36.06, which puts pts[4] at y ≈ 6.06 and x = 0.9 * SG/2.
            double abstznk = Math.Sqrt(Math.Pow(pts[3].x - pts[15].x, 2) + Math.Pow(pts[3].y - pts[15].y, 2));

            pts[4].x = 0.9 * SG / 2.0;
            pts[4].y = pts[15].y + abstznk;

            pts[5].x = pts[4].x;
            pts[5].y = pts[3].y;


            pts[6].x = pts[5].x;
            pts[6].y = pts[1].y + B1 / 2;

            // With abstrich at 0, pts[7], pts[8] and pts[9] all equal pts[6], and the arc drawn at
            // pts[7] has radius 0.
            abstrich = 0 * SG;
            pts[7].x = pts[6].x - abstrich;
            pts[7].y = pts[6].y - abstrich;

            pts[8].x = pts[5].x;
            pts[8].y = pts[7].y;

            pts[9].x = pts[7].x;
            pts[9].y = pts[6].y;

            pts[10].x = 0;
            pts[10].y = pts[9].y;

            pts[12].x = SG / 2.0;
            pts[12].y = pts[1].y - d3 / 2.0;

            pts[11].x = pts[5].x;
            // pts[11] is pts[12] moved in x to pts[5].x and down by that x gap divided by cos 45°.
            // With SG = 20 the gap is 10 - 9 = 1 and the drop is ≈ 1.414.
            pts[11].y = pts[12].y - (pts[12].x - pts[11].x) / Math.Cos(Math.PI / 4.0);

            pts[13].x = pts[12].x;
            pts[13].y = pts[1].y + d3 / 2.0;

            // pts[14] repeats that step above pts[13], which lies d3/2 over the circle center.
            pts[14].x = pts[11].x;
            pts[14].y = pts[13].y + (pts[13].x - pts[14].x) / Math.Cos(Math.PI / 4.0);


            u2Dfuncs.u2Dfuncs.RotatePoints(pts, RotAngle);
            u2Dfuncs.u2Dfuncs.TranslatePoints(pts, pInsert);

            SetLayerColorLineTyp(LineTypes.FOR_PARTLINES);

            AddMirrorXLine(pts[0], pts[2], pts[0].x); // unterer Strich (Untergrund)

            AddMirrorXLine(pts[2], pts[3], pts[0].x);

            AddMirrorXLine(pts[3], pts[4], pts[0].x);

            AddMirrorXLine(pts[3], pts[5], pts[0].x);

            AddMirrorXLine(pts[5], pts[8], pts[0].x);

            // Arc angles are offset by RotAngle because pts[7] has already been rotated.
            AddMirrorXArc(pts[7], abstrich, RotAngle + 0, RotAngle + Math.PI / 2, pts[0].x);

            AddMirrorXLine(pts[9], pts[10], pts[0].x);


            AddMirrorXLine(pts[11], pts[12], pts[0].x);
            AddMirrorXLine(pts[12], pts[13], pts[0].x);
            AddMirrorXLine(pts[13], pts[14], pts[0].x);

            // Every point gets a mark relative to pts[6], labelled pg_s0 to pg_s15.
            for (int c = 0; c < pts.Count; c++)
            {
                AddMarkPoint(pts[6], pts[c], $"pg_s{c}");
            }
        }
    }
}
