/*
 * Draws a "58" part in one of two views from the dimensions mapped by TTyp58. The drawing has a
 * base plate of width A and thickness t, an open three-sided outline of height H_Tele standing on
 * it, and two vertical lines at x = ±Dxs/2 that run up towards a circle. The circle's center and
 * radius depend on OD, N, L and the sixth character of the type number. In the front view the
 * lines end where they meet the circle and are joined by an arc; in the other view they stop at y
 * = L and are closed by two half-ellipses. The nested Creator selects the type numbers and is the
 * only way to construct the class.
 */
using System;
using System.Collections.Generic;

using Interface2D;
using uTypes;

using calcUnit;

using uPartInterfaces;
using Draw2D;

using uTyp58;

using uPart;

using uIntTyp58_3;

namespace uTyp58_3
{
    public class TTyp58_3 : TTyp58, IDraw, IPart, IDebug, ITyp58_3
    {
        #region Properties: in der Basisklasse TTyp58

        #endregion

        /// <summary>
        /// Private, so instances come only from the nested Creator.
        /// </summary>
        private TTyp58_3(IPartFactory PartFactory, ICreateParameter Parameter)
            : base(PartFactory, Parameter)
        { }

        /// <summary>
        /// Runs base.GenerateElements first, then fills a point list and emits elements for the
        /// current viewMode. Indices up to 40 are used below, so the count passed to CreatePoints
        /// must not drop below 41.
        /// </summary>
        protected override void GenerateElements()
        {
            base.GenerateElements();

            List<Point2D> points = CreatePoints(41);
            // p1 = (0, L/2) is passed as the first argument of every AddMarkPoint call and takes
            // no part in the geometry.
            Point2D p1 = new Point2D();

            double x;
            double i, j;

            double temp1, temp2;

            // The sixth character of fTypeNo picks the circle placement: '3' or '4' give temp1 = 1
            // and temp2 = 1, and any other character gives temp1 = -1 and temp2 = 1.5 (the Creator
            // also admits '5' and '6'). An fTypeNo shorter than six characters throws
            // IndexOutOfRangeException here.
            if ((base.fTypeNo[5] == '3') || (base.fTypeNo[5] == '4'))
            {
                temp1 = 1.0d;
                temp2 = 1.0d;
            }
            else
            {
                temp1 = -1.0d;
                temp2 = 1.5d;
            }

            p1.x = 0.0d;
            p1.y = 0.0d + fL / 2.0d;


            if (viewMode == Views.Front)
            {
                #region calculate Points
                // Base plate: a rectangle from x = -A/2 to A/2 and y = 0 to t.
                points[0].x = 0.0d - fA / 2.0d;
                points[0].y = 0.0d;

                points[1].x = points[0].x + fA;
                points[1].y = points[0].y;

                points[2].x = points[1].x;
                points[2].y = points[1].y + ft;

                points[3].x = points[0].x;
                points[3].y = points[2].y;

                // Open outline on top of the plate: it rises at x = Dxs/2 + t_Tele by H_Tele, runs
                // across to the mirrored x and comes back down to y = t.
                points[4].x = 0.0d + fDxs / 2.0d + ft_Tele;
                points[4].y = points[2].y;

                points[5].x = points[4].x;
                points[5].y = points[4].y + fH_Tele;

                points[6].x = points[5].x - fDxs - 2.0d * ft_Tele;
                points[6].y = points[5].y;

                points[7].x = points[6].x;
                points[7].y = points[4].y;

                points[8].x = 0.0d + fDxs / 2.0d;
                points[8].y = points[5].y;

                // points[38] lies 100 below points[8] only to give a second point on the vertical
                // line x = Dxs/2; points[39] does the same for x = -Dxs/2.
                points[38].x = points[8].x;
                points[38].y = points[8].y - 100.0d;

                points[9].x = points[8].x - fDxs;
                points[9].y = points[8].y;

                points[39].x = points[9].x;
                points[39].y = points[9].y - 100.0d;

                // The circle has center (temp2·OD, L + temp1·N + temp2·OD) and radius (temp2 +
                // 0.5)·OD. With OD = 100, N = 20 and L = 500, types '3'/'4' get center (100, 620)
                // and radius 150, and the other types get center (150, 630) and radius 200.
                points[40].x = 0.0d + temp2 * fOD;
                points[40].y = 0.0d + fL + temp1 * fN + temp2 * fOD;


                // GetKreisGerade2Points is given the line through points[8] and points[38]
                // together with the circle, and it fills points[20] and points[21]. Whichever has
                // the smaller y becomes points[10], the upper end of the right line. The left line
                // goes the same way into points[22]/[23] and points[11].
                calcUnit.calcUnit.GetKreisGerade2Points(points[8], points[38], points[40], (temp2 + 0.5d) * fOD, points[20], points[21]);
                if (points[20].y < points[21].y)
                {
                    points[10].x = points[20].x;
                    points[10].y = points[20].y;
                }
                else
                {
                    points[10].x = points[21].x;
                    points[10].y = points[21].y;
                }

                calcUnit.calcUnit.GetKreisGerade2Points(points[9], points[39], points[40], (temp2 + 0.5d) * fOD, points[22], points[23]);
                if (points[22].y < points[23].y)
                {
                    points[11].x = points[22].x;
                    points[11].y = points[22].y;
                }
                else
                {
                    points[11].x = points[23].x;
                    points[11].y = points[23].y;
                }

                // points[30] mirrors the circle center: x is negated and y is reflected about the
                // mean height of points[10] and points[11]. For example, a center at y 620 with a
                // mean of 500 gives y 380. The arc joining points[10] and points[11] is drawn
                // around this point.
                points[30].x = 0.0d - (points[40].x - 0.0d);
                x = (points[11].y + points[10].y) / 2.0d;
                points[30].y = x - (points[40].y - x);
                #endregion

                #region draw the Part
                SetLayerColorLineTyp(LineTypes.FOR_PARTLINES);
                AddPolygon(new List<Point2D> { points[0], points[1], points[2], points[3] });
                AddPolyLine(new List<Point2D> { points[4], points[5], points[6], points[7] });
                AddLine(points[8], points[10]);
                AddLine(points[9], points[11]);
                AddArcCenter2Points(points[30], points[10], points[11]);

                AddMarkPoint(p1, points[0], "p0");
                AddMarkPoint(p1, points[1], "p1");
                AddMarkPoint(p1, points[2], "p2");
                AddMarkPoint(p1, points[3], "p3");
                AddMarkPoint(p1, points[4], "p4");
                AddMarkPoint(p1, points[5], "p5");
                AddMarkPoint(p1, points[6], "p6");
                AddMarkPoint(p1, points[7], "p7");
                AddMarkPoint(p1, points[8], "p8");
                AddMarkPoint(p1, points[9], "p9");
                AddMarkPoint(p1, points[10], "p10");
                AddMarkPoint(p1, points[11], "p11");

                AddMarkPoint(p1, points[20], "p20");
                AddMarkPoint(p1, points[21], "p21");
                AddMarkPoint(p1, points[22], "p22");
                AddMarkPoint(p1, points[23], "p23");

                AddMarkPoint(p1, points[30], "p30");

                AddMarkPoint(p1, points[38], "p38");
                AddMarkPoint(p1, points[39], "p39");
                AddMarkPoint(p1, points[40], "p40");

                #endregion
            }
            else
            {
                #region calculate Points
                points[0].x = 0.0d - fA / 2.0d;
                points[0].y = 0.0d;

                points[1].x = points[0].x + fA;
                points[1].y = points[0].y;

                points[2].x = points[1].x;
                points[2].y = points[1].y + ft;

                points[3].x = points[0].x;
                points[3].y = points[2].y;

                points[4].x = 0.0d + fDxs / 2.0d + ft_Tele;
                points[4].y = points[2].y;

                points[5].x = points[4].x;
                points[5].y = points[4].y + fH_Tele;

                points[6].x = points[5].x - fDxs - 2.0d * ft_Tele;
                points[6].y = points[5].y;

                points[7].x = points[6].x;
                points[7].y = points[4].y;

                points[8].x = 0.0d + fDxs / 2.0d;
                points[8].y = points[5].y;

                points[38].x = points[8].x;
                points[38].y = points[8].y - 100.0d;

                points[9].x = points[8].x - fDxs;
                points[9].y = points[8].y;

                points[39].x = points[9].x;
                points[39].y = points[9].y - 100.0d;

                points[40].x = 0.0d + temp2 * fOD;
                points[40].y = 0.0d + fL + temp1 * fN + temp2 * fOD;


                calcUnit.calcUnit.GetKreisGerade2Points(points[8], points[38], points[40], (temp2 + 0.5d) * fOD, points[20], points[21]);
                if (points[20].y < points[21].y)
                {
                    // Here the list entry is replaced by the chosen point rather than having its
                    // coordinates copied. i keeps that point's y for the ellipse radius below, and
                    // j does the same for the left line.
                    points[10] = points[20];
                    i = points[20].y;
                }
                else
                {
                    points[10] = points[21];
                    i = points[21].y;
                }

                calcUnit.calcUnit.GetKreisGerade2Points(points[9], points[39], points[40], (temp2 + 0.5d) * fOD, points[22], points[23]);
                if (points[22].y < points[23].y)
                {
                    points[11] = points[22];
                    j = points[22].y;
                }
                else
                {
                    points[11] = points[23];
                    j = points[23].y;
                }

                // points[12] and points[13] cut both vertical lines off at y = L, and points[14] =
                // (0, L) is the center of both half-ellipses.
                points[12].x = points[10].x;
                points[12].y = 0.0d + fL;

                points[13].x = points[11].x;
                points[13].y = points[12].y;

                points[14].x = 0.0d;
                points[14].y = points[13].y;
                #endregion

                #region draw The Part
                SetLayerColorLineTyp(LineTypes.FOR_PARTLINES);
                AddPolygon(new List<Point2D> { points[0], points[1], points[2], points[3] });
                AddPolyLine(new List<Point2D> { points[4], points[5], points[6], points[7] });
                AddLine(points[8], points[12]);
                AddLine(points[9], points[13]);
                // Both half-ellipses have horizontal radius Dxs/2. Their vertical radii are j - L
                // and L - i, the distances from y = L to where the left and right lines meet the
                // circle; the angles run 0 to π for the first and π to 0 for the second.
                AddEllipseArc(points[14], fDxs / 2.0d, j - points[14].y, 0.0d, Math.PI);
                AddEllipseArc(points[14], fDxs / 2.0d, points[14].y - i, Math.PI, 0.0d);

                AddMarkPoint(p1, points[0], "p0");
                AddMarkPoint(p1, points[1], "p1");
                AddMarkPoint(p1, points[2], "p2");
                AddMarkPoint(p1, points[3], "p3");
                AddMarkPoint(p1, points[4], "p4");
                AddMarkPoint(p1, points[5], "p5");
                AddMarkPoint(p1, points[6], "p6");
                AddMarkPoint(p1, points[7], "p7");
                AddMarkPoint(p1, points[8], "p8");
                AddMarkPoint(p1, points[9], "p9");
                AddMarkPoint(p1, points[10], "p10");
                AddMarkPoint(p1, points[11], "p11");
                AddMarkPoint(p1, points[12], "p12");
                AddMarkPoint(p1, points[13], "p13");
                AddMarkPoint(p1, points[14], "p14");

                AddMarkPoint(p1, points[20], "p20");
                AddMarkPoint(p1, points[21], "p21");
                AddMarkPoint(p1, points[22], "p22");
                AddMarkPoint(p1, points[23], "p23");

                AddMarkPoint(p1, points[38], "p38");
                AddMarkPoint(p1, points[39], "p39");
                AddMarkPoint(p1, points[40], "p40");
                #endregion
            }
        }

        #region ---------------- Creator ----------------
        public class Creator : PartCreatorBase, IPartCreatorFromType
        {
            /// <summary>
            /// Accepts part numbers of at least six characters that start with "58" and whose sixth
            /// character is '3', '4', '5' or '6'. The length test runs first so that PartNo[5]
            /// cannot run past the end. For example, "581003" matches, while "58100" and "581007"
            /// do not.
            /// </summary>
            public override bool IsResponsibleFor(string PartNo)
            {
                if (PartNo.Length < 6) return false;

                return PartNo.StartsWith("58") && ((PartNo[5] == '3') || (PartNo[5] == '4') || (PartNo[5] == '5') || (PartNo[5] == '6'));
            }

            /// <summary>
            /// Returns null instead of throwing when Parameter.TypeNo is not accepted.
            /// </summary>
            public IPart Create(IPartFactory PartFactory, ICreateParameter Parameter)
            {
                if (!IsResponsibleFor(Parameter.TypeNo))
                    return null;

                return new TTyp58_3(PartFactory, Parameter);
            }
        }
        #endregion

    }
}
