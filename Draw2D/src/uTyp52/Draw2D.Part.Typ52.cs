/*
 * Draws a part whose type number starts with "52", in two views, from its dimension table.
 * MapDimsToProperties copies the named dimensions into fields, and GenerateElements reads only
 * those fields and the inherited fE to build a point list, lines, arcs, a circle and mark points.
 * In the front view, the D2, D and D1 bands are all centred on y = C − E, and the points cover x ≥
 * 0 only. The side view draws a B by C rectangle with a circle and an arc centred at (0, C − E).
 * The nested Creator accepts type numbers of six or more characters starting with "52".
 */
namespace uTyp52
{
    using System;
    using System.Collections.Generic;
    using Interface2D;
    using Draw2D;
    using uPart;
    using uPartInterfaces;
    using uIntTyp52;
    using uTypes;

    /// <summary>
    /// Each dimension is held in an f-field and exposed unchanged through a read-only property.
    /// </summary>
    public class TTyp52 : TPart, ITyp52
    {
        double fA1;
        double fC;
        double fB;
        double fS;
        double fL;
        double fD;
        double fD1;
        double fD2;
        double fR1;

        TTyp52(IPartFactory PartFactory, ICreateParameter Parameter)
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

        public double D
        {
            get { return fD; }
        }

        public double D1
        {
            get { return fD1; }
        }

        public double L
        {
            get { return fL; }
        }

        public double D2
        {
            get { return fD2; }
        }

        public double R1
        {
            get { return fR1; }
        }

        /// <summary>
        /// Both string and char keys are used. The inherited fTypeNo and fE are filled here as
        /// well, and GenerateElements reads only these values.
        /// </summary>
        protected override void MapDimsToProperties()
        {
            fTypeNo = Dims["Typ"].AsString;
            fE = Dims['E'].AsFloat;
            fA1 = Dims["A1"].AsFloat;
            fC = Dims['C'].AsFloat;
            fB = Dims['B'].AsFloat;
            fS = Dims['S'].AsFloat;
            fL = Dims['L'].AsFloat;
            fD = Dims['D'].AsFloat;
            fD1 = Dims["D1"].AsFloat;
            fD2 = Dims["D2"].AsFloat;
            fR1 = Dims["R1"].AsFloat;
        }

        /// <summary>
        /// Only Views.Front gets the mirrored half-profile; every other viewMode falls through to
        /// the side outline.
        /// </summary>
        protected override void GenerateElements()
        {
            base.GenerateElements();

            // Generovani bilych bodu
            List<Point2D> p = base.CreatePoints(41);

            double dx;
            double dy;

            Point2D basePoint = new Point2D();

            // --------------------------------------
            // FRONT
            // --------------------------------------
            if (viewMode == Views.Front)
            {
                // koordinace pro obrySouc
                p[0].x = 0;
                p[0].y = 0;

                // Unlike type 51, basePoint lies half of E above the origin.
                basePoint.x = p[0].x; basePoint.y = p[0].y + fE / 2.0;

                p[1].x = p[0].x;
                p[1].y = p[0].y + fS;

                // p[2] and p[3] bound a band of height D2 at x = 0, centred on y = C − E.
                p[2].x = p[0].x;
                p[2].y = p[0].y + fC - fE - fD2 / 2.0;

                p[3].x = p[2].x;
                p[3].y = p[2].y + fD2;

                // p[21]/p[23] sit at x = 0.15·L, and p[22]/p[24] sit 5 units before x = L/2. With
                // L = 100, the width stays D2 up to x = 15, slopes to D by x = 45, and stays D up
                // to x = 50.
                p[21].x = p[3].x + 0.15 * fL;
                p[21].y = p[3].y;

                p[23].x = p[21].x;
                p[23].y = p[2].y;

                // p[4] and p[5] bound height D about the same centre y = C − E, at x = L/2 (p[3].x
                // is 0).
                p[4].x = p[3].x + fL / 2.0;
                p[4].y = fC - fE + fD / 2.0;

                p[22].x = p[4].x - 5;
                p[22].y = p[4].y;

                p[5].x = p[4].x;
                p[5].y = p[4].y - fD;

                p[24].x = p[22].x;
                p[24].y = p[5].y;

                // This is the same fillet construction as in type 51 but with R1: p[9].x always
                // equals A1/2, and p[20] centres arcs of radius R1 and R1 + S.
                p[6].x = p[1].x + fA1 / 2.0 - fS - fR1;
                p[6].y = p[1].y;

                p[7].x = p[6].x + fR1;
                p[7].y = p[6].y + fR1;

                p[8].x = p[6].x;
                p[8].y = p[0].y;

                p[9].x = p[7].x + fS;
                p[9].y = p[7].y;

                p[10].x = p[9].x;
                p[10].y = p[0].y + fC;

                p[11].x = p[7].x;
                p[11].y = p[10].y;

                // p[12] and p[14] bound height D1 about y = C − E, the common centre line of the
                // D, D1 and D2 bands.
                p[12].x = p[4].x;
                p[12].y = fC - fE + fD1 / 2.0;

                p[13].x = p[11].x;
                p[13].y = p[12].y;

                p[14].x = p[12].x;
                p[14].y = p[12].y - fD1;

                p[15].x = p[11].x;
                p[15].y = p[14].y;

                // p[16] to p[19] form a box of width S just outside x = A1/2, over the D1 height.
                p[16].x = p[10].x;
                p[16].y = p[13].y;

                p[17].x = p[16].x + fS;
                p[17].y = p[16].y;

                p[18].x = p[17].x;
                p[18].y = p[15].y;

                p[19].x = p[16].x;
                p[19].y = p[18].y;

                p[20].x = p[6].x;
                p[20].y = p[7].y;

                // ************************************************************
                // definovani LINIIIIIIIIIIIIIIIIIIII
                SetLayerColorLineTyp(LineTypes.FOR_PARTLINES);

                // The polyline runs along the lower edge p[2] → p[23] → p[24] → p[5] out to x =
                // L/2, then back along the upper edge p[4] → p[22] → p[21] → p[3].
                AddMirrorXPolyLine(new List<Point2D> { p[2], p[23], p[24], p[5], p[4], p[22], p[21], p[3] }, 0.0);
                // Every front-view element is added through a mirror-X call with 0 as the last
                // argument; only the x ≥ 0 half is computed above.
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
                AddMarkPoint(basePoint, p[21], "p[21]");
                AddMarkPoint(basePoint, p[22], "p[22]");
                AddMarkPoint(basePoint, p[23], "p[23]");
                AddMarkPoint(basePoint, p[24], "p[24]");
            }
            // --------------------------------------
            // LEFT
            // --------------------------------------
            else
            {
                p[0].x = -fB / 2.0;
                p[0].y = 0;

                // Unlike type 51, this view sets basePoint, to (−B/2, E/2).
                basePoint.x = p[0].x; basePoint.y = p[0].y + fE / 2.0;

                p[1].x = p[0].x + fB;
                p[1].y = p[0].y;

                p[2].x = p[1].x;
                p[2].y = p[1].y + fC;

                p[3].x = p[0].x;
                p[3].y = p[2].y;

                // p[4] = (0, C − E) lies on the centre line shared by the front view's bands. It
                // is the centre of both the D1 circle and the arc.
                p[4].x = 0;
                p[4].y = fC - fE;

                //horni oblouk
                if (fD < fB)
                {
                    p[5].y = p[2].y;

                    dy = p[2].y - p[4].y;

                    p[5].x = p[4].x + dy / Math.Tan(Math.Asin(dy / (fD / 2.0)));

                    // The half-chord comes out positive, so this check puts p[5] left of the
                    // centre, and p[6] mirrors it to the right.
                    if (p[5].x > p[4].x) p[5].x = p[4].x - Math.Abs(p[5].x - p[4].x);

                    p[6].x = p[4].x + Math.Abs(p[5].x - p[4].x);
                    p[6].y = p[5].y;
                }
                else
                {
                    // When D ≥ B, the arc meets the side edges x = ±B/2 at a vertical half-chord
                    // of dx·tan(acos(dx/r)). Example B = 16, D = 20: dx = 8, half-chord 6, so p[5]
                    // and p[6] lie 6 below p[4]. With D = B the half-chord is 0.
                    p[5].x = p[3].x;

                    dx = p[4].x - p[5].x;

                    p[5].y = p[4].y + dx * Math.Tan(Math.Acos(dx / (fD / 2.0)));

                    // The added offset is never negative, so this check leaves p[5] at or below
                    // the centre.
                    if (p[5].y > p[4].y) p[5].y = p[4].y - Math.Abs(p[5].y - p[4].y);

                    p[6].x = p[1].x;
                    p[6].y = p[5].y;
                }

                // ************************************************************
                // definovani LINIIIIIIIIIIIIIIIIIIII

                SetLayerColorLineTyp(LineTypes.FOR_PARTLINES);

                AddPolygon(new List<Point2D> { p[0], p[1], p[2], p[3] });

                AddCircle(p[4], fD1 / 2.0);

                // The arc shares centre p[4] with the D1 circle and is bounded by p[6] and p[5],
                // passed in that order.
                AddArcCenter2Points(p[4], p[6], p[5]);

                // ************************************************************
                // definovani Mark Pointu
                AddMarkPoint(basePoint, p[0], "p[0]");
                AddMarkPoint(basePoint, p[1], "p[1]");
                AddMarkPoint(basePoint, p[2], "p[2]");
                AddMarkPoint(basePoint, p[3], "p[3]");
                AddMarkPoint(basePoint, p[4], "p[4]");
                AddMarkPoint(basePoint, p[5], "p[5]");
                AddMarkPoint(basePoint, p[6], "p[6]");
            }
        }
        public new class Creator : PartCreatorBase, IPartCreatorFromType
        {
            /// <summary>
            /// The length test runs before the prefix test, so "52123" fails and "521234" passes. A
            /// null PartNo throws on Length.
            /// </summary>
            public override bool IsResponsibleFor(string PartNo)
            {
                if (PartNo.Length < 6) return false;
                return PartNo.StartsWith("52");
            }

            public IPart Create(IPartFactory PartFactory, ICreateParameter Parameter)
            {
                // Create returns null instead of a part for any type number the responsibility
                // test rejects.
                if (!IsResponsibleFor(Parameter.TypeNo))
                    return null;
                return new TTyp52(PartFactory, Parameter);
            }
        }
    }
}
