/*
 * Builds the 2D geometry of an insulating part from one row of dimension values.
 * MapDimsToProperties copies the row's columns into private fields, and the read-only properties
 * expose them. GenerateElements reads only these fields, so the mapping must run before it. In
 * side view it draws a lower trough, an upper block with 70° chamfers, and connection cutouts
 * placed along a line at -20°. Any other view draws a rectangle, an ellipse and sometimes an
 * elliptic arc. The nested Creator accepts part numbers and constructs the part through the
 * private constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using uTypes;
using uIntTyp53_19;
using uPartInterfaces;
using calcUnit;
using static calcUnit.calcUnit;
using Interface2D;
using Draw2D;

namespace uTyp53_19
{
    /// <summary>
    /// Isolierteil rtyp53_19
    /// </summary>
    public class TTyp53_19 : uPart.TPart, ITyp53_19
    {
        /// <summary>
        /// Dimension fields. MapDimsToProperties sets them, and they stay 0 until it has run.
        /// </summary>
        private double fC;
        private double fF;
        private double fS;
        private double fL;
        private double fH;
        private double fE1;
        private double fA1;
        private double fF1;
        private double fH1;
        private double fL2;
        private double fD2;
        private double fd21;
        private double fN1;

        /// <summary>
        /// Private, so instances come only from Creator.Create, which first checks the part number.
        /// </summary>
        private TTyp53_19(IPartFactory PartFactory, ICreateParameter Parameter) : base(PartFactory, Parameter) { }
        /// <summary>
        /// Table name handed to the base class for this part type.
        /// </summary>
        protected override string TableName
        {
            get
            {
                return "Typ5319";
            }
        }

        /// <summary>
        /// Plain read-only accessors. Nothing outside MapDimsToProperties writes the backing
        /// fields.
        /// </summary>
        public double C
        {
            get { return fC; }
        }
        public double F
        {
            get { return fF; }
        }
        public double S
        {
            get { return fS; }
        }
        public double L
        {
            get { return fL; }
        }
        public double H
        {
            get { return fH; }
        }

        //***************************************CII Bild 4/5
        public double E1
        {
            get { return fE1; }
        }
        public double A1
        {
            get { return fA1; }
        }
        public double F1
        {
            get { return fF1; }
        }
        public double H1
        {
            get { return fH1; }
        }
        public double L2
        {
            get { return fL2; }
        }

        //*******************************CI Bild 1/3
        public double D2
        {
            get { return fD2; }
        }
        public double d21
        {
            get { return fd21; }
        }
        public double N1
        {
            get { return fN1; }
        }

        /// <summary>
        /// Copies each column of the current dimension row into its field. Both single-character
        /// and string keys are used to index Dims.
        /// </summary>
        protected override void MapDimsToProperties()
        {
            fTypeNo = Dims["Typ"].AsString;
            // The inherited fE is not read from the row. It is reset to 0 every time the row is
            // mapped.
            fE = 0;
            fC = Dims['C'].AsFloat;
            fF = Dims['F'].AsFloat;
            fS = Dims['S'].AsFloat;
            fL = Dims['L'].AsFloat;
            fH = Dims['H'].AsFloat;
            fE1 = Dims["E1"].AsFloat;
            fA1 = Dims["A1"].AsFloat;
            fF1 = Dims["F1"].AsFloat;
            fH1 = Dims["H1"].AsFloat;
            fL2 = Dims["L2"].AsFloat;
            fD2 = Dims["D2"].AsFloat;
            fd21 = Dims["d21"].AsFloat;
            fN1 = Dims["N1"].AsFloat;

        }



        #region Generate and Draw

        /// <summary>
        /// Calls the base first, then draws into the current layer. Every section picks its line
        /// type with SetLayerColorLineTyp before adding elements.
        /// </summary>
        protected override void GenerateElements()
        {
            base.GenerateElements();

            // Holds 41 scratch points. Only indices 0–7 and 10–13 are used, and later sections
            // overwrite the same entries.
            List<Point2D> pts = CreatePoints(16 + 25);
            // Reference point passed to every AddMarkPoint call, at (0, E1/2) in both views.
            Point2D IM = new Point2D();
            if (viewMode == Views.Side)
            {
                double x1, x2, x3, x4, y1, y2, y3, d1, d2;
                IM.x = 0;
                IM.y = fE1 / 2;

                SetLayerColorLineTyp(LineTypes.FOR_PARTLINES);//sichtbare Linien

                // UnteresVieleck
                x1 = fC / 2 + fS * Cos360(20) + fL * Cos360(110);
                // The outer top corner lies S along 20° and L along 110° from C/2. For example,
                // C=100, S=10, L=20 give x1 ≈ 50 + 9.40 − 6.84 = 52.56 at height F.
                y1 = fF;
                // The outer wall runs down at 20° from vertical to y=0. With F=30, d2 ≈ 10.92, so
                // x2 ≈ 63.48.
                d2 = fF * Tan360(20);
                x2 = x1 + d2;
                y2 = 0;
                // The inner wall starts S·cos20 inward and S·sin20 lower. It stays parallel to the
                // outer wall down to y=S, which gives a trough with wall thickness S.
                x3 = x1 - fS * Cos360(20);
                d1 = y1 - fS * Sin360(20);
                d2 = (d1 - fS) * Tan360(20);
                x4 = x3 + d2;
                y3 = fS;

                // Points run around the outline: right outer (0,1), left outer (2,3), left inner
                // (4,5), right inner (6,7). Each left point is the x-mirror of a right one.
                pts[0].x = x1;
                pts[0].y = y1;
                pts[1].x = x2;
                pts[1].y = y2;
                pts[2].x = -x2;
                pts[2].y = y2;
                pts[3].x = -x1;
                pts[3].y = y1;
                pts[4].x = -x3;
                pts[4].y = d1;
                pts[5].x = -x4;
                pts[5].y = y3;
                pts[6].x = x4;
                pts[6].y = y3;
                pts[7].x = x3;
                pts[7].y = d1;
                // Take(8) passes only the eight points just set, not the whole 41-point list.
                AddPolygon(pts.Take(8).ToList());
                AddMarkPoint(IM, pts[0], "p0a");
                AddMarkPoint(IM, pts[1], "p1a");
                AddMarkPoint(IM, pts[2], "p2a");
                AddMarkPoint(IM, pts[3], "p3a");
                AddMarkPoint(IM, pts[4], "p4a");
                AddMarkPoint(IM, pts[5], "p5a");
                AddMarkPoint(IM, pts[6], "p6a");
                AddMarkPoint(IM, pts[7], "p7a");

                // OberesVieleck
                SetLayerColorLineTyp(LineTypes.FOR_PARTLINES);
                // Upper block: width A1 at y=S and top width F1 at y=S+E1. pts[1] sits
                // (A1−F1)/2·tan70 below the top, so the edge from pts[1] to pts[2] has slope
                // tan70.
                pts[0].x = -fA1 / 2;
                pts[0].y = fS;
                pts[1].x = -fA1 / 2;
                pts[1].y = fS + fE1 - (fA1 - fF1) / 2 * Tan360(70);
                pts[2].x = -fF1 / 2;
                pts[2].y = fS + fE1;
                // Moving by (N1·tan70, −N1) follows the −20° direction. The notch therefore ends
                // N1 below the top along a −20° edge.
                pts[3].x = pts[2].x + fN1 * Tan360(70);
                pts[3].y = pts[2].y - fN1;
                pts[4].x = -pts[3].x;
                pts[4].y = pts[3].y;
                pts[5].x = -pts[2].x;
                pts[5].y = pts[2].y;
                pts[6].x = -pts[1].x;
                pts[6].y = pts[1].y;
                pts[7].x = -pts[0].x;
                pts[7].y = pts[0].y;
                AddPolygon(pts.Take(8).ToList());
                AddMarkPoint(IM, pts[0], "p0b");
                AddMarkPoint(IM, pts[1], "p1b");
                AddMarkPoint(IM, pts[2], "p2b");
                AddMarkPoint(IM, pts[3], "p3b");
                AddMarkPoint(IM, pts[4], "p4b");
                AddMarkPoint(IM, pts[5], "p5b");
                AddMarkPoint(IM, pts[6], "p6b");
                AddMarkPoint(IM, pts[7], "p7b");

                //Berechnung der Anschlussleitung
                SetLayerColorLineTyp(LineTypes.FOR_PARTLINES);
                double m70, m340, AnschlussX, AnschlussY;
                double ax, ay, bx, by, n, m;
                double x0, y0, x, y, xx;
                // Slopes of the 70° chamfer line and of the −20° connection line.
                m70 = Tan360(70);
                m340 = Tan360(-20);
                AnschlussX = -fC / 2;
                // Connection start: x=−C/2, at the trough's top height y1 shifted by L along 250°
                // and S along 340°.
                AnschlussY = y1 + fL * Sin360(250) + fS * Sin360(340);
                //zunaechst (x0, y0) schaetzen als Koordinate auf Anschlussflache
                x0 = -fA1 / 2;
                // Subtracting m70·x0 turns the chamfer corner pts[1] of the upper block into the
                // y-intercept of the chamfer line y = m70·x + by.
                y0 = fS + fE1 - (fA1 - fF1) / 2 * Tan360(70) - m70 * x0;
                //nun Schnittpunkt (x, y) berechnen
                ax = AnschlussX;
                ay = AnschlussY;
                m = m340;
                bx = x0;
                by = y0;
                n = m70;
                // Solves m·x + (ay − m·ax) = n·x + by. The −20° line from the connection start
                // meets the chamfer line here. The slopes tan(−20) and tan70 differ, so m − n is
                // never 0.
                x = (by - (ay - m * ax)) / (m - n);
                y = n * x + by;
                //nun die Breite der Leitung A3-Abmessung bestimmen
                double lA3 = (Math.Sqrt(Math.Pow(AnschlussX - x, 2) + Math.Pow(AnschlussY - y, 2)));
                //nun die Anschlussflache fuer isoView ermitteln
                xx = (lA3 - fL2) / 2;
                x0 = AnschlussX + xx * Cos360(-20);
                y0 = AnschlussY + xx * Sin360(-20);
                pts[0].x = x0;
                pts[0].y = y0;
                // x0 and y0 now hold the segment's far end. The next cutout reuses them.
                x0 = x0 + fL2 * Cos360(-20);
                y0 = y0 + fL2 * Sin360(-20);
                pts[1].x = x0;
                pts[1].y = y0;

                // Anschlussausschnitte Typ5319/53(X)019
                pts[2].x = pts[0].x + fD2 / 2 * Cos360(70);
                pts[2].y = pts[0].y + fD2 / 2 * Sin360(70);
                pts[3].x = pts[0].x + fD2 / 2 * Cos360(-110);
                pts[3].y = pts[0].y + fD2 / 2 * Sin360(-110);
                pts[4].x = pts[1].x + fD2 / 2 * Cos360(70);
                pts[4].y = pts[1].y + fD2 / 2 * Sin360(70);
                pts[5].x = pts[1].x + fD2 / 2 * Cos360(-110);
                pts[5].y = pts[1].y + fD2 / 2 * Sin360(-110);
                // Offsets of D2/2 along 70° and −110° are perpendicular to the −20° line.
                // pts[2..5] therefore bound a strip of width D2 around the L2 segment, and the
                // order 2,3,5,4 walks its outline.
                List<Point2D> newPts = new List<Point2D>() { pts[2], pts[3], pts[5], pts[4] };
                AddMirrorXPolygon(newPts, 0);
               
                AddMarkPoint(IM, pts[0], "p0c");
                AddMarkPoint(IM, pts[1], "p1c");
                AddMarkPoint(IM, pts[2], "p2c");
                AddMarkPoint(IM, pts[3], "p3c");
                AddMarkPoint(IM, pts[4], "p4c");
                AddMarkPoint(IM, pts[5], "p5c");

                // Anschlussausschnitte Typ5319/53(X)020 bzw. /030
                SetLayerColorLineTyp(LineTypes.FOR_PARTLINES);
                // This strip of width d21 spans from the chamfer intersection (x, y) to the L2
                // segment's far end. Only its two long sides are drawn.
                pts[0].x = x;
                pts[0].y = y;
                pts[1].x = x0;
                pts[1].y = y0;
                pts[2].x = pts[0].x + fd21 / 2 * Cos360(70);
                pts[2].y = pts[0].y + fd21 / 2 * Sin360(70);
                pts[3].x = pts[0].x + fd21 / 2 * Cos360(-110);
                pts[3].y = pts[0].y + fd21 / 2 * Sin360(-110);
                pts[4].x = pts[1].x + fd21 / 2 * Cos360(70);
                pts[4].y = pts[1].y + fd21 / 2 * Sin360(70);
                pts[5].x = pts[1].x + fd21 / 2 * Cos360(-110);
                pts[5].y = pts[1].y + fd21 / 2 * Sin360(-110);
                AddMirrorXLine(pts[2], pts[4], 0);
                AddMirrorXLine(pts[3], pts[5], 0);

                AddMarkPoint(IM, pts[0], "p0d");
                AddMarkPoint(IM, pts[1], "p1d");
                AddMarkPoint(IM, pts[2], "p2d");
                AddMarkPoint(IM, pts[3], "p3d");
                AddMarkPoint(IM, pts[4], "p4d");
                AddMarkPoint(IM, pts[5], "p5d");

                // Anschlussausschnitt Typ5319/53(X)140 bzw. /150
                SetLayerColorLineTyp(LineTypes.FOR_PARTLINES);
                // x and y are overwritten with the connection start. The strip runs from there
                // along −20° for xx, up to the start of the L2 segment.
                x = AnschlussX;
                y = AnschlussY;
                x0 = x + xx * Cos360(-20);
                y0 = y + xx * Sin360(-20);
                pts[0].x = x;
                pts[0].y = y;
                pts[1].x = x0;
                pts[1].y = y0;
                pts[2].x = pts[0].x + fd21 / 2 * Cos360(70);
                pts[2].y = pts[0].y + fd21 / 2 * Sin360(70);
                pts[3].x = pts[0].x + fd21 / 2 * Cos360(-110);
                pts[3].y = pts[0].y + fd21 / 2 * Sin360(-110);
                pts[4].x = pts[1].x + fd21 / 2 * Cos360(70);
                pts[4].y = pts[1].y + fd21 / 2 * Sin360(70);
                pts[5].x = pts[1].x + fd21 / 2 * Cos360(-110);
                pts[5].y = pts[1].y + fd21 / 2 * Sin360(-110);
                AddMirrorXLine(pts[2], pts[4], 0);
                AddMirrorXLine(pts[3], pts[5], 0);

                AddMarkPoint(IM, pts[0], "p0e");
                AddMarkPoint(IM, pts[1], "p1e");
                AddMarkPoint(IM, pts[2], "p2e");
                AddMarkPoint(IM, pts[3], "p3e");
                AddMarkPoint(IM, pts[4], "p4e");
                AddMarkPoint(IM, pts[5], "p5e");

                // Anschlussausschnitt Typ5319/53(X)999
                SetLayerColorLineTyp(LineTypes.FOR_PARTLINES);
                // Goes back from the connection start along 160°, opposite the line direction: S
                // to pts[0] and S + d21/2 to pts[1].
                pts[0].x = x + fS * Cos360(160);
                pts[0].y = y + fS * Sin360(160);
                pts[1].x = x + (fS + (fd21 / 2)) * Cos360(160);
                pts[1].y = y + (fS + (fd21 / 2)) * Sin360(160);
                pts[2].x = pts[0].x + fd21 / 2 * Cos360(70);
                pts[2].y = pts[0].y + fd21 / 2 * Sin360(70);
                pts[3].x = pts[0].x + fd21 / 2 * Cos360(-110);
                pts[3].y = pts[0].y + fd21 / 2 * Sin360(-110);
                pts[4].x = pts[1].x + fd21 / 2 * Cos360(70);
                pts[4].y = pts[1].y + fd21 / 2 * Sin360(70);
                pts[5].x = pts[1].x + fd21 / 2 * Cos360(-110);
                pts[5].y = pts[1].y + fd21 / 2 * Sin360(-110);
                // Order 2,4,5,3 draws an open polyline of three sides, which leaves the
                // pts[2]–pts[3] side undrawn.
                newPts = new List<Point2D>();
                newPts.Add(pts[2]);
                newPts.Add(pts[4]);
                newPts.Add(pts[5]);
                newPts.Add(pts[3]);

                AddMirrorXPolyLine(newPts, 0);
                AddMarkPoint(IM, pts[0], "p0f");
                AddMarkPoint(IM, pts[1], "p1f");
                AddMarkPoint(IM, pts[2], "p2f");
                AddMarkPoint(IM, pts[3], "p3f");
                AddMarkPoint(IM, pts[4], "p4f");
                AddMarkPoint(IM, pts[5], "p5f");
            }

            else
            {
                double y1;
                SetLayerColorLineTyp(LineTypes.FOR_PARTLINES);
                IM.x = 0;
                IM.y = fE1 / 2;
                
                // Rectangle H wide, centred on x=0, from y=0 to y=F.
                pts[0].x = -fH / 2;
                pts[0].y = 0;
                pts[1].x = pts[0].x + fH;
                pts[1].y = pts[0].y;
                pts[2].x = pts[1].x;
                pts[2].y = pts[1].y + fF;
                pts[3].x = pts[0].x;
                pts[3].y = pts[2].y;
                double n2, dm2, m70, m340;
                double ax, ay, bx, by, n, m;
                double x0, y0, x, y, xx;
                // Diameters scaled by cos20, used as the second radius of the ellipses drawn
                // below.
                n2 = fd21 * Cos360(20);
                dm2 = fD2 * Cos360(20);
                // Same height as the side view's connection start. The ring centre pts[4] then
                // moves S along 160°, which is the side view's pts[0] of the last cutout.
                y1 = fF + fL * Sin360(250) + fS * Sin360(340);
                pts[4].x = 0;
                pts[4].y = y1 + fS * Sin360(160);
                //Berechnung der Anschlussleitung
                m70 = Tan360(70);
                m340 = Tan360(-20);
                ax = -fC / 2;
                ay = fF + fL * Sin360(250) + fS * Sin360(340);
                //zunaechst (x0, y0) schaetzen als Koordinate auf Anschlussflache
                x0 = -fA1 / 2;
                y0 = fS + fE1 - (fA1 - fF1) / 2 * Tan360(70) - m70 * x0;
                //nun Schnittpunkt (x, y) berechnen
                bx = x0;
                by = y0;
                n = m70; //Steigung der Anschlussflaeche
                m = m340; //Steigung der Leitung
                // Same −20° / 70° intersection as in the side view, with ax and ay standing for
                // the connection start.
                x = (by - (ay - m * ax)) / (m - n);
                y = n * x + by;

                //nun die Breite der Leitung A3-Abmessung bestimmen
                double lA3 = (Math.Sqrt(Math.Pow(ax - x, 2) + Math.Pow(ay - y, 2)));
                //nun die Anschlussflache hier fuer frontView & CII ermitteln
                xx = (lA3 - fL2) / 2;
                // Height of the start of the L2 segment. pts[5] places it at x=0 as the centre of
                // the arc drawn below.
                y0 = ay + xx * Sin360(-20);
                pts[5].x = 0;
                pts[5].y = y0;
                AddPolygon(new List<Point2D> { pts[0], pts[1], pts[2], pts[3] });
                // Ellipse with radii d21/2 and n2/2 around pts[4].
                AddEllipse(pts[4], fd21 / 2, n2 / 2); //Ring aussen  
                AddMarkPoint(IM, pts[0], "p0");
                AddMarkPoint(IM, pts[1], "p1");
                AddMarkPoint(IM, pts[2], "p2");
                AddMarkPoint(IM, pts[3], "p3");
                AddMarkPoint(IM, pts[4], "p4");
                AddMarkPoint(IM, pts[5], "p5");
                SetLayerColorLineTyp(LineTypes.FOR_PARTLINES);
                // The arc is added only when dm2/2 exceeds the gap from pts[5] up to the top edge
                // at y=F. For example, F=30, pts[5].y=25 and D2=12 give dm2/2 ≈ 5.64 > 5, so the
                // arc is drawn.
                if (dm2 / 2 > (pts[3].y - pts[5].y))
                {
                    Point2D S1 = pts[10], S2 = pts[11];
                    // Called with the top edge pts[2]–pts[3], centre pts[5] and radius D2/2. S1
                    // and S2 start as pts[10] and pts[11], and these points are only marked
                    // afterward.
                    calcUnit.calcUnit.GetKreisGerade2Points(pts[2], pts[3], pts[5], fD2 / 2, ref S1, ref S2);
                    S1 = pts[12];
                    S2 = pts[13];
                    calcUnit.calcUnit.GetKreisGerade2Points(pts[2], pts[3], pts[5], dm2 / 2, ref S1, ref S2);
                    // Atan2 angles in radians of pts[12] and pts[13] around pts[5]. They bound the
                    // arc with radii D2/2 and dm2/2.
                    var a1 = Math.Atan2(pts[12].y - pts[5].y, pts[12].x - pts[5].x);
                    var a2 = Math.Atan2(pts[13].y - pts[5].y, pts[13].x - pts[5].x);
                    AddEllipseArc(pts[5], fD2 / 2, dm2 / 2, a1, a2);
                AddMarkPoint(IM, pts[10], "p10");
                AddMarkPoint(IM, pts[11], "p11");
                AddMarkPoint(IM, pts[12], "p12");
                AddMarkPoint(IM, pts[13], "p13");
                }
            }
        }
        #endregion


        /// <summary>
        /// Picks this part type by part number and constructs it.
        /// </summary>
        public new class Creator : PartCreatorBase, IPartCreatorFromType
        {
            public override bool IsResponsibleFor(string PartNo)
            {
                // Requires at least six characters, then the prefix "53" and the character at
                // index 4. For example, "530119" is accepted ('1' at index 4) and "531190" is
                // rejected ('9').
                if (PartNo.Length < 6) return false;
                return PartNo.StartsWith("53") && (PartNo[4] == '1');
            }
            public IPart Create(IPartFactory PartFactory, ICreateParameter Parameter)
            {
                // Returns null rather than throwing when the type number belongs to another part.
                if (!IsResponsibleFor(Parameter.TypeNo)) return null;
                return new TTyp53_19(PartFactory, Parameter);
            }
        }
    }

}
