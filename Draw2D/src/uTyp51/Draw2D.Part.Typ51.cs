/*
 * Draws a part whose type number starts with "51", in two views, from its dimension table.
 * MapDimsToProperties copies the named dimensions into fields, and GenerateElements reads only
 * those fields and the inherited fE to compute a point list, then adds lines, arcs, a circle and
 * mark points. The front view computes points at x ≥ 0 only and adds every front-view element
 * through the mirror-X methods. Any other view draws a B by C rectangle with a circle and an arc
 * that share one centre. The nested Creator accepts type numbers of six or more characters
 * starting with "51" and builds the part.
 */
namespace uTyp51
{
    using System;
    using System.Collections.Generic;
    using Interface2D;
    using Draw2D;
    using uPart;
    using uPartInterfaces;
    using uIntTyp51;
    using uTypes;

    /// <summary>
    /// Each dimension is held in an f-field and exposed unchanged through a read-only property.
    /// </summary>
    public class TTyp51 : TPart, ITyp51
    {
        double fA1;
        double fC;
        double fB;
        double fS;
        double fA2;
        double fD;
        double fD1;
        double fR;

        TTyp51(IPartFactory PartFactory, ICreateParameter Parameter)
            : base(PartFactory, Parameter)
        {
        }

        public double A1
        {
            get { return fA1; }
        }

        public double C
        {
            get { return fC; }
        }

        public double B
        {
            get { return fB; }
        }

        public double S
        {
            get { return fS; }
        }

        public double A2
        {
            get { return fA2; }
        }

        public double D
        {
            get { return fD; }
        }

        public double D1
        {
            get { return fD1; }
        }

        public double R
        {
            get { return fR; }
        }

        /// <summary>
        /// The dimension table is read with both string and char keys. Besides this class's fields
        /// it fills the inherited fTypeNo and fE, and the geometry in GenerateElements reads only
        /// these values.
        /// </summary>
        protected override void MapDimsToProperties()
        {
            fTypeNo = Dims["Typ"].AsString;
            fE = Dims['E'].AsFloat;
            fA1 = Dims["A1"].AsFloat;
            fC = Dims['C'].AsFloat;
            fB = Dims['B'].AsFloat;
            fS = Dims['S'].AsFloat;
            fA2 = Dims["A2"].AsFloat;
            fD = Dims['D'].AsFloat;
            fD1 = Dims["D1"].AsFloat;
            fR = Dims['R'].AsFloat;
        }

        /// <summary>
        /// Only Views.Front gets the mirrored half-profile; every other viewMode falls through to
        /// the side outline.
        /// </summary>
        protected override void GenerateElements()
        {
            base.GenerateElements();

            List<Point2D> p = base.CreatePoints(41);

            double dx;
            double dy;

            Point2D basePoint = new Point2D();

            if (viewMode == Views.Front)
            {
                // koordinace pro obrySouc
                p[0].x = 0;
                p[0].y = 0;

                // basePoint lies half of E below the origin and is passed with every front-view
                // mark point.
                basePoint.x = p[0].x; basePoint.y = p[0].y - fE / 2.0;

                p[1].x = p[0].x;
                p[1].y = p[0].y + fS;

                p[2].x = p[0].x;
                p[2].y = p[0].y + fE - fD;

                p[3].x = p[0].x;
                p[3].y = p[0].y + fE;

                // p[2] to p[5] outline a band of height D that ends at y = E and reaches x = A2/2.
                p[4].x = p[3].x + fA2 / 2.0;
                p[4].y = p[3].y;

                p[5].x = p[4].x;
                p[5].y = p[2].y;

                // Worked example with A1 = 100, S = 5, R = 10: p[6] = (35, 5), p[7] = (45, 15),
                // p[9] = (50, 15). p[9].x always equals A1/2 because the S and R terms cancel.
                p[6].x = p[1].x + fA1 / 2.0 - fS - fR;
                p[6].y = p[1].y;

                p[7].x = p[6].x + fR;
                p[7].y = p[6].y + fR;

                p[8].x = p[6].x;
                p[8].y = p[0].y;

                p[9].x = p[7].x + fS;
                p[9].y = p[7].y;

                p[10].x = p[9].x;
                p[10].y = p[0].y + fC;

                p[11].x = p[7].x;
                p[11].y = p[10].y;

                p[12].x = p[4].x;
                // p[12] and p[14] bound a band of height D1 centred on y = E − D/2, which is the
                // middle of the D band.
                p[12].y = p[3].y - fD / 2.0 + fD1 / 2.0;

                p[13].x = p[11].x;
                p[13].y = p[12].y;

                p[14].x = p[12].x;
                p[14].y = p[12].y - fD1;

                p[15].x = p[11].x;
                p[15].y = p[14].y;

                // p[16] to p[19] form a box of width S just outside x = A1/2, with the same height
                // as the D1 band.
                p[16].x = p[10].x;
                p[16].y = p[13].y;

                p[17].x = p[16].x + fS;
                p[17].y = p[16].y;

                p[18].x = p[17].x;
                p[18].y = p[15].y;

                p[19].x = p[16].x;
                p[19].y = p[18].y;

                // p[20] = (p[6].x, p[7].y) is the shared centre of both fillet arcs. In the
                // example it is (35, 15), which gives the inner arc p[6]–p[7] radius R = 10 and
                // the outer arc p[8]–p[9] radius R + S = 15.
                p[20].x = p[6].x;
                p[20].y = p[7].y;

                // ************************************************************
                // definovani LINIIIIIIIIIIIIIIIIIIII 
                SetLayerColorLineTyp(LineTypes.FOR_PARTLINES);

                // Each front-view element is added through a mirror-X call with 0 as the last
                // argument; only the x ≥ 0 half is computed above.
                AddMirrorXPolyLine(new List<Point2D> { p[2], p[5], p[4], p[3] }, 0.0);
                AddMirrorXLine(p[0], p[8], 0);
                AddMirrorXLine(p[1], p[6], 0);

                AddMirrorXPolyLine(new List<Point2D> { p[7], p[11], p[10], p[9] }, 0.0);
                AddMirrorXPolyLine(new List<Point2D> { p[16], p[17], p[18], p[19] }, 0.0);

                AddMirrorXLine(p[12], p[13], 0.0);
                AddMirrorXLine(p[14], p[15], 0.0);

                AddMirrorXArcCenter2Points(p[20], p[6], p[7], 0.0);
                AddMirrorXArcCenter2Points(p[20], p[8], p[9], 0.0);

                // ************************************************************
                // definovani Mark Pointu
                AddMarkPoint(basePoint, p[0], "p[0]");
                AddMarkPoint(basePoint, p[1], "p[1]");
                AddMarkPoint(basePoint, p[2], "p[2]");
                AddMarkPoint(basePoint, p[3], "p[3]");
                AddMarkPoint(basePoint, p[4], "p[4]");
                AddMarkPoint(basePoint, p[5], "p[5]");
                AddMarkPoint(basePoint, p[6], "p[6]");
                AddMarkPoint(basePoint, p[7], "p[7]");
                AddMarkPoint(basePoint, p[8], "p[8]");
                AddMarkPoint(basePoint, p[9], "p[9]");
                AddMarkPoint(basePoint, p[10], "p[10]");
                AddMarkPoint(basePoint, p[11], "p[11]");
                AddMarkPoint(basePoint, p[12], "p[12]");
                AddMarkPoint(basePoint, p[13], "p[13]");
                AddMarkPoint(basePoint, p[14], "p[14]");
                AddMarkPoint(basePoint, p[15], "p[15]");
                AddMarkPoint(basePoint, p[16], "p[16]");
                AddMarkPoint(basePoint, p[17], "p[17]");
                AddMarkPoint(basePoint, p[18], "p[18]");
                AddMarkPoint(basePoint, p[19], "p[19]");
                AddMarkPoint(basePoint, p[20], "p[20]");
            }
            // --------------------------------------
            // LEFT
            // --------------------------------------
            else
            {
                // koordinace pro obrySouc
                p[0].x = -fB / 2.0; p[0].y = 0.0;

                p[1].x = p[0].x + fB; p[1].y = p[0].y;

                p[2].x = p[1].x; p[2].y = p[1].y + fC;

                p[3].x = p[0].x; p[3].y = p[2].y;

                // p[4] is the centre of both the D1 circle and the arc. It sits at height E − D/2,
                // the same height as the middle of the front view's D band.
                p[4].x = 0;
                p[4].y = fE - fD / 2.0;

                //horni oblouk
                if (fD < fB)
                {
                    p[5].y = p[2].y;

                    dy = p[2].y - p[4].y;

                    p[5].x = p[4].x + dy / Math.Tan(Math.Asin(dy / (fD / 2.0)));

                    // The half-chord comes out positive, so this check moves p[5] to the left of
                    // the centre, and p[6] takes the same distance to the right.
                    if (p[5].x > p[4].x) p[5].x = p[4].x - Math.Abs(p[5].x - p[4].x);

                    p[6].x = p[4].x + Math.Abs(p[5].x - p[4].x);
                    p[6].y = p[5].y;
                }
                else
                {
                    // When D ≥ B, the arc is cut by the side edges x = ±B/2, and
                    // dx·tan(acos(dx/r)) is the half-chord in y. Example B = 16, D = 20: dx = 8,
                    // half-chord 6, so p[5] and p[6] lie 6 below p[4]. With D = B the half-chord
                    // is 0.
                    p[5].x = p[3].x;

                    dx = p[4].x - p[5].x;

                    p[5].y = p[4].y + dx * Math.Tan(Math.Acos(dx / (fD / 2.0)));

                    // The offset added above is never negative, so this check leaves p[5] at or
                    // below the centre.
                    if (p[5].y > p[4].y) p[5].y = p[4].y - Math.Abs(p[5].y - p[4].y);

                    p[6].x = p[1].x;
                    p[6].y = p[5].y;
                }

                // ************************************************************
                // definovani LINIIIIIIIIIIIIIIIIIIII

                SetLayerColorLineTyp(LineTypes.FOR_PARTLINES);

                AddPolygon(new List<Point2D> { p[0], p[1], p[2], p[3] });

                AddCircle(p[4], fD1 / 2.0);

                AddArcCenter2Points(p[4], p[6], p[5]);

                // ************************************************************
                // definovani Mark Pointu
                AddMarkPoint(basePoint, p[0], "p[0]");
                // In this branch basePoint keeps the value it got from new Point2D(), because it
                // is never assigned here.
                AddMarkPoint(basePoint, p[1], "p[1]");
                AddMarkPoint(basePoint, p[2], "p[2]");
                AddMarkPoint(basePoint, p[3], "p[3]");
                AddMarkPoint(basePoint, p[4], "p[4]");
                AddMarkPoint(basePoint, p[5], "p[5]");
                AddMarkPoint(basePoint, p[6], "p[6]");
            }
        }
        /// <summary>
        /// IsResponsibleFor checks the length before the prefix, so "51123" fails and "511234"
        /// passes. A null PartNo throws on Length.
        /// </summary>
        public new class Creator : PartCreatorBase, IPartCreatorFromType
        {
            public override bool IsResponsibleFor(string PartNo)
            {
                if (PartNo.Length < 6) return false;
                return PartNo.StartsWith("51");
            }

            public IPart Create(IPartFactory PartFactory, ICreateParameter Parameter)
            {
                // Create returns null instead of a part for any type number the responsibility
                // test rejects.
                if (!IsResponsibleFor(Parameter.TypeNo))
                    return null;
                return new TTyp51(PartFactory, Parameter);
            }
        }
    }
}
