/*
 * Draws a mirror-symmetric stop, with all dimensions, E included, read from the part table row.
 * The origin divides the drawing. The connection piece of width Da and the flange of width B3 lie
 * below y = 0, and the section of width B2 with the top plate of width B1 lies above it.
 * Right-half edges are mirrored about x = 0. The circle of diameter D appears only when it reaches
 * above y = 0, and the front view also adds an O by K rectangle and a reference box. Every point
 * is marked with DummyPt, half of E below the origin, as the first argument.
 */
using System;

using uTypes;
using uPart;
using calcUnit;

namespace uTyp29fs
{
    /// <summary>
    /// Begrenzungsanschlag-Ausfuehrung
    /// </summary>
    public class TTyp29fs : TPart, uIntTyp29fs.ITyp29fs
    {
        /// <summary>
        /// Only the nested Creator builds this part, for "29" numbers whose fifth character is not
        /// '9'.
        /// </summary>
        private TTyp29fs(Draw2D.IPartFactory PartFactory, Draw2D.ICreateParameter Parameter)
            : base(PartFactory, Parameter)
        {
        }

        protected override void MapDimsToProperties()
        {
            // Unlike TTyp299, E is read from Dims here. viewMode is not set in this method, so
            // GenerateElements uses whatever view the base class holds.
            fTypeNo = Dims["Typ"].AsString;
            fE = Dims['E'].AsFloat;
            fB1 = Dims["B1"].AsFloat;
            fB2 = Dims["B2"].AsFloat;
            fB3 = Dims["B3"].AsFloat;
            fD = Dims['D'].AsFloat;
            fDa = Dims["Da"].AsFloat;
            fG = Dims['G'].AsFloat;
            fH = Dims['H'].AsFloat;
            fK = Dims['K'].AsFloat;
            fO = Dims['O'].AsFloat;
            fR = Dims['R'].AsFloat;
            fR1 = Dims["R1"].AsFloat;
            fS = Dims['S'].AsFloat;
            fT = Dims['T'].AsFloat;
            fQ = Dims['Q'].AsFloat;
            fF = Dims['F'].AsFloat;
            fGewicht = Dims["Gewicht"].AsFloat;
        }


        protected override void GenerateElements()
        {
            base.GenerateElements();

            Point2D zpt1 = new Point2D(); // 0,0 basis               
            Point2D leftpt1 = new Point2D(), rightpt1 = new Point2D(), rightpt3 = new Point2D(), rightpt2 = new Point2D();
            Point2D leftpt2 = new Point2D(), rightpt4 = new Point2D(), rightpt5 = new Point2D(), leftpt3 = new Point2D();

            Point2D rightpt6 = new Point2D(), rightpt7 = new Point2D(), rightpt8 = new Point2D(), leftpt4 = new Point2D(), rightpt9 = new Point2D(),
                        rightpt10 = new Point2D(), leftpt5 = new Point2D(), leftpt6 = new Point2D();

            Point2D pM1 = new Point2D();
            Point2D endvert1 = new Point2D(), endvert2 = new Point2D(), endvert3 = new Point2D(), endvert4 = new Point2D(),
                    endvert6 = new Point2D(), endvert7 = new Point2D(), endvert8 = new Point2D();

            Point2D DummyPt = new Point2D();

            Point2D pEnde1 = new Point2D(), pEnde2 = new Point2D(), pEnde3 = new Point2D();

            Point2D p23 = new Point2D(), p24 = new Point2D(), p25 = new Point2D(), p26 = new Point2D(), p27 = new Point2D(), p28 = new Point2D();


            // zpt1 is the level that separates the lower connection part from the upper section.
            zpt1.x = 0;
            zpt1.y = 0;
            DummyPt.x = zpt1.x;
            DummyPt.y = zpt1.y - (fE / 2);

            AddMarkPoint(DummyPt, zpt1, "pBasis");

            // Below the origin, the connection piece spans x up to Da/2 from y 0 down to S-G, and
            // then a flange of width B3 and thickness S ends at -G. Example: G=40, S=10 puts the
            // flange between y -30 and -40.
            rightpt1.x = zpt1.x + (fDa / 2);
            rightpt1.y = zpt1.y;
            rightpt2.x = rightpt1.x;
            rightpt2.y = zpt1.y - fG + fS;
            leftpt1.x = zpt1.x;
            leftpt1.y = rightpt2.y;

            rightpt3.x = zpt1.x + (fB3 / 2);
            rightpt3.y = rightpt2.y;
            rightpt4.x = rightpt3.x;
            rightpt4.y = zpt1.y - fG;
            leftpt2.x = zpt1.x;
            leftpt2.y = rightpt4.y;

            // Above the origin, a top plate of width B1 lies between H and H+T, and a side at B2/2
            // runs from H down to 0.
            rightpt5.x = zpt1.x;
            rightpt5.y = zpt1.y + fH + fT;
            leftpt3.x = zpt1.x + (fB1 / 2);
            leftpt3.y = rightpt5.y;
            rightpt6.x = leftpt3.x;
            rightpt6.y = zpt1.y + fH;
            leftpt4.x = zpt1.x;
            leftpt4.y = rightpt6.y;

            rightpt7.x = zpt1.x + (fB2 / 2);
            rightpt7.y = rightpt6.y;
            rightpt8.x = rightpt7.x;
            rightpt8.y = zpt1.y;

            // The O by K rectangle starts Q below the origin and is centered on the axis, so the
            // front view draws it with plain lines and no mirroring.
            leftpt5.x = zpt1.x - (fO / 2);
            leftpt5.y = zpt1.y - fQ;
            rightpt9.x = zpt1.x + (fO / 2);
            rightpt9.y = leftpt5.y;
            rightpt10.x = rightpt9.x;
            rightpt10.y = zpt1.y - fQ - fK;
            leftpt6.x = leftpt5.x;
            leftpt6.y = rightpt10.y;

            // pEnde3 is the lowest point of the circle whose center pM1 sits F below H. endvert1-4
            // are the center line ends, each 20 beyond the circle or the outline.
            pEnde3.x = zpt1.x;
            pEnde3.y = zpt1.y + fH - fF - (fD / 2);

            pM1.x = zpt1.x;
            pM1.y = zpt1.y + fH - fF;
            endvert1.x = pM1.x - (fD / 2) - 20;
            endvert1.y = pM1.y;
            endvert2.x = pM1.x + (fD / 2) + 20;
            endvert2.y = pM1.y;
            endvert3.x = zpt1.x;
            endvert3.y = rightpt5.y + 20;
            endvert4.x = zpt1.x;
            endvert4.y = leftpt2.y - 20;


            SetLayerColorLineTyp(Draw2D.LineTypes.FOR_PARTLINES);


            // Kreisbogen im Anschlußteil
            endvert7.x = rightpt1.x - fR;
            // The corner at rightpt1 is rounded with radius R. The top edge stops R short of the
            // corner at endvert7, the side starts R below it at endvert8, and an arc around
            // endvert6 joins them. Example: Da=50, R=5 gives endvert7 (20, 0), endvert8 (25, -5)
            // and center (20, -5).
            endvert7.y = rightpt1.y;
            AddMirrorXLine(zpt1, endvert7, zpt1.x);

            endvert8.x = rightpt1.x;
            endvert8.y = rightpt1.y - fR;
            AddMirrorXLine(endvert8, rightpt2, zpt1.x);

            AddMirrorXLine(leftpt1, rightpt2, zpt1.x);


            endvert6.x = rightpt1.x - fR;
            endvert6.y = rightpt1.y - fR;
            // Both arc ends, endvert8 and endvert7, lie R from the center endvert6, matching the
            // two straight edges drawn above.
            AddMirrorXArcCenter2Points(endvert6, endvert8, endvert7, zpt1.x);


            AddMirrorXLine(rightpt2, rightpt3, zpt1.x);
            AddMirrorXLine(rightpt3, rightpt4, zpt1.x);
            AddMirrorXLine(rightpt4, leftpt2, zpt1.x);

            AddMirrorXLine(rightpt5, leftpt3, zpt1.x);
            AddMirrorXLine(leftpt3, rightpt6, zpt1.x);
            AddMirrorXLine(rightpt6, leftpt4, zpt1.x);

            AddMirrorXLine(rightpt7, rightpt8, zpt1.x);


            if (viewMode == Interface2D.Views.Front)
            {
                AddMarkPoint(DummyPt, pM1, "pM1");
                // The circle is drawn only when its top, pM1.y + D/2, is above y = 0. It is drawn
                // whole when its lowest point pEnde3 is at or above 0, and cut at y = 0 otherwise.
                if (pM1.y + fD / 2 > zpt1.y)
                {
                    if (pEnde3.y >= zpt1.y)
                    {
                        AddCircle(pM1, fD / 2);
                    }
                    else
                    {
                        pEnde1.y = zpt1.y;
                        // In this branch pM1.y - D/2 < 0 < pM1.y + D/2, so |pM1.y| < D/2 and the
                        // root is real. Example: D=20 and pM1.y=5 give x = ±sqrt(100-25) ≈ ±8.66,
                        // where the circle meets y = 0.
                        pEnde1.x = pM1.x + Math.Sqrt(Math.Pow(fD / 2, 2) - Math.Pow(pM1.y - pEnde1.y, 2));

                        pEnde2.y = zpt1.y;
                        pEnde2.x = pM1.x - Math.Sqrt(Math.Pow(fD / 2, 2) - Math.Pow(pM1.y - pEnde2.y, 2));

                        // The arc around pM1 runs between the two cut points. These points are
                        // marked as p17a and p17b only in this case.
                        AddArcCenter2Points(pM1, pEnde1, pEnde2);

                        AddMarkPoint(DummyPt, pEnde1, "p17a");
                        AddMarkPoint(DummyPt, pEnde2, "p17b");

                    }
                }

                SetLayerColorLineTyp(Draw2D.LineTypes.FOR_PARTLINES);


                // The rectangle already spans -O/2 to O/2, so AddLine draws it directly.
                AddLine(leftpt5, rightpt9);
                AddLine(rightpt9, rightpt10);
                AddLine(rightpt10, leftpt6);
                AddLine(leftpt6, leftpt5);

                AddMarkPoint(DummyPt, leftpt5, "p13");
                AddMarkPoint(DummyPt, rightpt9, "p14");
                AddMarkPoint(DummyPt, rightpt10, "p15");
                AddMarkPoint(DummyPt, leftpt6, "p16");

                // Verweiß-Linie

                p23.x = rightpt9.x + 5;
                // The reference box starts 5 to the right of and 5 below rightpt9, and ends 5
                // inside Da/2 and 50 lower. It extends to the right only while Da exceeds O by
                // more than 20.
                p23.y = rightpt9.y - 5;
                p24.x = rightpt1.x - 5;
                p24.y = p23.y - 50;

                AddRectAngle(p23, p24);

                // With the factor 0, p25 takes p23.x, so the line p25-p26 lies on the box's side
                // at p23.x.
                p25.x = p23.x + 0 * (p24.x - p23.x);
                p25.y = p23.y;
                p26.x = p25.x;
                p26.y = p24.y;

                AddLine(p25, p26);

                p27.x = p25.x;
                // p27 sits a fifth of the box height above the bottom: 0.2 * 50 = 10.
                p27.y = p26.y + (0.2 * (p23.y - p24.y));
                p28.x = p24.x;
                p28.y = p27.y;

                AddLine(p27, p28);

                AddMarkPoint(DummyPt, p23, "p23");
                AddMarkPoint(DummyPt, p24, "p24");
                AddMarkPoint(DummyPt, p25, "p25");
                AddMarkPoint(DummyPt, p26, "p26");
                AddMarkPoint(DummyPt, p27, "p27");
                AddMarkPoint(DummyPt, p28, "p28");
            }


            SetLayerColorLineTyp(Draw2D.LineTypes.FOR_CENTERLINES);

            // The horizontal center line through pM1 is added in every view, but only when the
            // center lies above y = 0. The circle itself is drawn in the front view only.
            if (pM1.y > zpt1.y)
            {
                AddLine(endvert1, endvert2);
            }
            AddLine(endvert3, endvert4);

            // Points p1-p17 and p50-p53 are marked in every view. cp, p1Temp1 and p1Temp2 are the
            // corner arc's center and end points.
            AddMarkPoint(DummyPt, rightpt1, "p1");
            AddMarkPoint(DummyPt, rightpt2, "p2");
            AddMarkPoint(DummyPt, leftpt1, "p3");

            AddMarkPoint(DummyPt, rightpt3, "p4");
            AddMarkPoint(DummyPt, rightpt4, "p5");
            AddMarkPoint(DummyPt, leftpt2, "p6");

            AddMarkPoint(DummyPt, rightpt5, "p7");
            AddMarkPoint(DummyPt, leftpt3, "p8");
            AddMarkPoint(DummyPt, rightpt6, "p9");
            AddMarkPoint(DummyPt, leftpt4, "p10");

            AddMarkPoint(DummyPt, rightpt7, "p11");
            AddMarkPoint(DummyPt, rightpt8, "p12");
            AddMarkPoint(DummyPt, pEnde3, "p17");

            AddMarkPoint(DummyPt, endvert1, "p50");
            AddMarkPoint(DummyPt, endvert2, "p51");
            AddMarkPoint(DummyPt, endvert3, "p52");
            AddMarkPoint(DummyPt, endvert4, "p53");


            AddMarkPoint(DummyPt, endvert6, "cp");
            AddMarkPoint(DummyPt, endvert7, "p1Temp1");
            AddMarkPoint(DummyPt, endvert8, "p1Temp2");
        }



        #region ITyp29fs Members

        public double rB1
        {
            get { return fB1; }
        }

        public double rB2
        {
            get { return fB2; }
        }

        public double rB3
        {
            get { return fB3; }
        }

        public double rD
        {
            get { return fD; }
        }

        public double rDa
        {
            get { return fDa; }
        }

        public double rG
        {
            get { return fG; }
        }

        public double rH
        {
            get { return fH; }
        }

        public double rK
        {
            get { return fK; }
        }

        public double rO
        {
            get { return fO; }
        }

        public double rR
        {
            get { return fR; }
        }

        public double rR1
        {
            get { return fR1; }
        }

        public double rS
        {
            get { return fS; }
        }

        public double rT
        {
            get { return fT; }
        }

        public double rQ
        {
            get { return fQ; }
        }

        public double rF
        {
            get { return fF; }
        }

        public double rGewicht
        {
            get { return fGewicht; }
        }

        #endregion

        #region Member declaration

        private double fB1, fB2, fB3, fD, fDa, fG, fH, fK, fO, fR, fR1, fS, fT, fQ, fF, fGewicht;

        #endregion

        public class Creator : Draw2D.PartCreatorBase, Draw2D.IPartCreatorFromType
        {
            public override bool IsResponsibleFor(string PartNo)
            {
                if (PartNo.Length < 6)
                {
                    return false;
                }
                // A length of at least six keeps PartNo[4] in range. TTyp299 takes exactly the '9'
                // case, so each qualifying "29" number goes to one of the two.
                return (PartNo.StartsWith("29") && PartNo[4] != '9');
            }
            public uPartInterfaces.IPart Create(Draw2D.IPartFactory PartFactory, Draw2D.ICreateParameter Parameter)
            {
                // The type number is checked again, so Create returns null for any number the rule
                // above rejects.
                if (!IsResponsibleFor(Parameter.TypeNo))
                {
                    return null;
                }
                return new TTyp29fs(PartFactory, Parameter);
            }
        }
    }
}
