/*
 * Builds the outline of a plate part in front or side view from named dimensions. DoCreate calls
 * MapDimsToProperties first, so the fields hold the dimension values when GenerateElements picks a
 * view. Each view computes points in local coordinates with x = 0 on the symmetry axis, rotates
 * and translates them, adds mirrored lines, arcs and circles in the part-line style, and places
 * one named mark point per computed point.
 */
namespace uLasche4Type30 {
    using System;
    using System.Collections.Generic;

    using Draw2D;
    using uGraphicalElements;
    using Interface2D;
    using uDimensions;

    using u2Dfuncs;
    using uTypes;
    using uPart;

    public partial class TLascheTyp30 : TPart, ILascheTyp30 {
        private double RotAngle;
        private double W;
        private double C;
        private double G1;
        private double F;
        private double R;
        private double d3;
        private double d5;
        private double SG;

        private Point2D pInsert;

        public static ILascheTyp30 Create(Interface2D.Views View, IPoint2D Position, double RotAngle,
            double W, double C, double G1, double F, double R, double d3, double d5, double SG) {

            return new TLascheTyp30(null, null, View, Position, RotAngle,
                W, C, G1, F, R, d3, d5, SG);

        }

        /// <summary>
        /// Each key must be present in fDims; the rotation is read from the "Angle" entry.
        /// </summary>
        protected override void MapDimsToProperties() {
            RotAngle = fDims["Angle"].AsFloat;
            W = fDims["W"].AsFloat;
            C = fDims["C"].AsFloat;
            G1 = fDims["G1"].AsFloat;
            F = fDims["F"].AsFloat;
            R = fDims["R"].AsFloat;
            d3 = fDims["d3"].AsFloat;
            d5 = fDims["d5"].AsFloat;
            SG = fDims["SG"].AsFloat;
        }

        protected override void GenerateElements() {
            // Views other than Front and Side add no elements.
            switch (viewMode) {
                case Views.Front:
                    FrontView();
                    break;
                case Views.Side:
                    SideView();
                    break;
                default:
                    break;
            }
        }

        protected void FrontView() {
            // Indices are assigned by role, not in order, and each index holds its own Point2D.
            List<Point2D> points = CreatePoints(13);

            points[0].x = 0;
            points[0].y = 0;
            points[1].x = C / 2;
            points[1].y = 0;
            points[2].x = R;
            points[2].y = F;
            points[11].x = 0;
            points[11].y = F;

            Point2D tanFrom = points[2];
            calcUnit.calcUnit.GetKreisTangente(R, points[11], points[1], points[2], ref tanFrom);
            // points[2] at (R, F) lies at distance R from the centre points[11] at (0, F), so the
            // arc to points[3] is a quarter circle that becomes a half circle once mirrored.
            // Example: F = 50 and R = 20 give centre (0,50), start (20,50) and top (0,70).
            points[3].x = 0;
            points[3].y = F + R;
            // Centre of the d5 hole, which is mirrored to the other side below.
            points[4].x = W / 2;
            points[4].y = G1;
            points[5].x = d3 / 2;
            points[5].y = 0;
            // points[6] and points[7] form a chord of width d3 at height F/3, and points[12] is
            // the starting guess for the centre of the arc through them.
            points[6].x = points[5].x;
            points[6].y = F / 3;
            points[7].x = -points[6].x;
            points[7].y = points[6].y;
            points[12].x = 0;
            points[12].y = -d3;

            // GetKreisMittelpunkt hands back a new point, so the computed centre is put into the list.
            Point2D centerPoint = points[12];
            calcUnit.calcUnit.GetKreisMittelpunkt(d3, points[6], points[7], points[12], ref centerPoint);
            points[12] = centerPoint;

            // Moves points[1] and points[2] by 0.2 * R in the 135° direction, giving an inner line
            // parallel to the flank. With R = 20, n = 4 and the offset is about (-2.83, +2.83).
            double n = 0.1 * ((2 * R));
            double xx = n * System.Math.Cos((3 * System.Math.PI) / 4); //3/4 PI = 135°
            double yy = n * System.Math.Sin((3 * System.Math.PI) / 4); //3/4 PI = 135°
            points[8].x = points[1].x + xx;
            points[8].y = points[1].y + yy;
            points[9].x = points[2].x + xx;
            points[9].y = points[2].y + yy;
            // The hole and the related geometry only exist when both W and G1 exceed 1 in
            // magnitude.
            if ((System.Math.Abs(W) > 1) && (System.Math.Abs(G1) > 1)) {
                // If the inner line starts below the top of the hole, points[8] is slid along the
                // line towards points[9] to y = G1 + 1.1 * d5/2. mm is dx/dy, and the y difference
                // is F. Example: C = 60, R = 20, F = 50, G1 = 10, d5 = 8 give mm = -0.2 and b =
                // 14.4, so points[8] moves from (27.17, 2.83) to about (24.86, 14.4).
                if (points[8].y < points[4].y + (d5 / 2)) {
                    double mm = (points[9].x - points[8].x) / (points[9].y - points[8].y);
                    double b = points[4].y + 1.1 * (d5 / 2);
                    points[8].x = (points[8].x) + ((b - points[8].y) * mm);
                    points[8].y = b;
                }
            }

            centerPoint = points[9];
            calcUnit.calcUnit.GetGeradenSchnittPkt4Pts(ref centerPoint, points[8], points[9],
                points[11], points[2]);

            // points[10] lies on the axis at the same distance from points[11] as points[9], so
            // the inner arc is concentric with the outer one. Example: points[9] (17.17, 52.83)
            // and centre (0,50) give RR ≈ 17.4 and points[10] ≈ (0, 67.4).
            double RR = System.Math.Sqrt(System.Math.Pow(points[9].x - points[11].x, 2) +
                System.Math.Pow(points[9].y - points[11].y, 2));
            points[10].x = points[11].x;
            points[10].y = points[11].y + RR;

            // Rotation and translation are applied after all construction, so points[0].x, which
            // was 0 before, gives the mirror axis in the transformed frame.
            u2Dfuncs.RotatePoints(points, RotAngle);
            u2Dfuncs.TranslatePoints(points, pInsert);

            SetLayerColorLineTyp(LineTypes.FOR_PARTLINES);
            AddMirrorXLine(points[0], points[1], points[0].x);
            AddMirrorXLine(points[1], points[2], points[0].x);
            AddMirrorXArcCenter2Points(points[11], points[2], points[3], points[0].x);
            AddMirrorXLine(points[8], points[9], points[0].x);
            AddMirrorXArcCenter2Points(points[11], points[9], points[10], points[0].x);
            // Three concentric circles around the F-height centre, with radii of 1, 1.05 and 1.2
            // times d3/2.
            AddCircle(points[11], d3 / 2);
            AddCircle(points[11], 1.05 * (d3 / 2));
            AddCircle(points[11], 1.2 * (d3 / 2));
            if ((System.Math.Abs(W) > 1) && (System.Math.Abs(G1) > 1)) {
                AddMirrorXLine(points[5], points[6], points[0].x);
                AddLine(points[6], points[7]);
                AddArcCenter2Points(points[12], points[6], points[7]);
                AddMirrorXCircle(points[4], d5 / 2, points[0].x);
            }
            // Every point gets a leader pointing away from points[6], named "pl_f" plus its index.
            for (int i = 0; i < points.Count; i++) {
                AddMarkPoint(points[6], points[i], "pl_f" + i);  
            }

        }

        protected void SideView() {
            // Uses the same local frame as FrontView: the half-thickness at points[1] is 0.9 *
            // SG/2, and the full half-width SG/2 is used around the centre height F.
            List<Point2D> points = CreatePoints(18);

            points[0].x = 0;
            points[0].y = 0;
            points[1].x = 0.9 * SG / 2;
            points[1].y = 0;
            points[2].x = points[1].x;
            points[2].y = F + R;
            points[3].x = 0;
            points[3].y = points[2].y;
            points[4].x = 0;
            points[4].y = F;
            points[5].x = d3 / 2;
            points[5].y = 0;
            points[6].x = points[5].x;
            points[6].y = F / 3;
            points[7].x = -points[6].x;
            points[7].y = points[6].y;
            points[13].x = 0;
            points[13].y = -d3;

            Point2D CenterPoint = points[13];
            calcUnit.calcUnit.GetKreisMittelpunkt(d3, points[6], points[7], points[13], ref CenterPoint);
            points[13] = CenterPoint;
            points[8].x = points[1].x;
            points[8].y = points[13].y + d3;
            // points[10] and points[11] lie at x = SG/2, d3/2 below and above F. points[9] and
            // points[12] lie on x = 0.9 * SG/2 and are offset further by (SG/2 - 0.9 * SG/2) / cos
            // 45°. With SG = 20, that offset is 1 / 0.7071 ≈ 1.414.
            points[10].x = SG / 2;
            points[10].y = points[4].y - (d3 / 2);
            points[9].x = points[8].x;
            points[9].y = points[10].y - ((points[10].x - points[1].x) / System.Math.Cos(System.Math.PI / 4)); //45°
            points[11].x = points[10].x;
            points[11].y = points[4].y + (d3 / 2);
            points[12].x = points[8].x;
            points[12].y = points[11].y + ((points[10].x - points[1].x) / System.Math.Cos(System.Math.PI / 4)); //45°
            points[14].x = points[1].x;
            points[14].y = points[6].y;

            // RR is 0 for every SG, so points 15, 16 and 17 all equal points[2], and the arc added
            // below has radius zero.
            double RR = 0.0 * SG;
            points[15].x = points[2].x - RR;
            points[15].y = points[2].y;
            points[16].x = points[2].x;
            points[16].y = points[2].y - RR;
            points[17].x = points[15].x;
            points[17].y = points[16].y;

            u2Dfuncs.RotatePoints(points, RotAngle);
            u2Dfuncs.TranslatePoints(points, pInsert);

            SetLayerColorLineTyp(LineTypes.FOR_PARTLINES);
            // Each outline segment is added with points[0].x as its mirror position, so only one
            // half is constructed.
            AddMirrorXLine(points[0], points[5], points[0].x);
            AddMirrorXLine(points[1], points[16], points[0].x);
            AddMirrorXArc(points[17], RR, 0, System.Math.PI / 2, points[0].x);
            AddMirrorXLine(points[15], points[3], points[0].x);
            AddMirrorXLine(points[5], points[6], points[0].x);
            AddMirrorXLine(points[6], points[8], points[0].x);
            AddMirrorXLine(points[6], points[14], points[0].x);
            AddMirrorXLine(points[9], points[10], points[0].x);
            AddMirrorXLine(points[10], points[11], points[0].x);
            AddMirrorXLine(points[11], points[12], points[0].x);
            // Leaders point away from points[6], and their names are "pl_s" plus the index.
            for (int i = 0; i < points.Count; i++) {
                AddMarkPoint(points[6], points[i], "pl_s" + i);
            }
        }
    }
}
