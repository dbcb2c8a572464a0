/*
 * Draws a stop with a rounded end at top and bottom, a block of width D and a section of width B.
 * The installed length E comes from Parameter1 and can be changed through E_Dyn, which redraws the
 * part. The origin zpt1 sits R above the upper end's center, so that center lies at y = 0 and the
 * part reaches down to y = -E. GenerateElements first draws the straight body directly. In the
 * front view it then draws the end outline, the circles and the optional offset circles on the
 * upper half and mirrors each about y = -E/2. Other views get an end of width S_g instead. The
 * nested Creator claims numbers of six or more characters that start with "30".
 */
using System;

using uTypes;
using uPart;
using calcUnit;

namespace uTyp30
{
    /// <summary>
    /// Begrenzungsanschlag-Ausfuehrung
    /// </summary>
    public class TTyp30 : TPart, uIntTyp30.ITyp30, uPartInterfaces.IPart_Dyn_E_Dim
    {
        /// <summary>
        /// The constructor is private, so the nested Creator, after checking the type number, is
        /// the only place that builds this part.
        /// </summary>
        private TTyp30(Draw2D.IPartFactory PartFactory, Draw2D.ICreateParameter Parameter)
            : base(PartFactory, Parameter)
        {
        }

        protected override void MapDimsToProperties()
        {
            fTypeNo = Dims["Typ"].AsString;
            fKn = Dims["Kn"].AsFloat;
            fHub = Dims["Hub"].AsFloat;
            fD = Dims['D'].AsFloat;
            fD3 = Dims["D3"].AsFloat;
            fEmin = Dims["Emin"].AsFloat;
            fEmax = Dims["Emax"].AsFloat;
            fF = Dims['F'].AsFloat;
            fR = Dims['R'].AsFloat;
            fS_g = Dims["S_g"].AsFloat;
            fA = Dims['A'].AsFloat;
            fE_mit = Dims["E_mit"].AsFloat;
            // fE comes from Parameter1, not from Dims. Emin, Emax and E_mit are read from the
            // table and only exposed as properties.
            fE = Parameter1;
            fG = Dims['G'].AsFloat;
            fD2 = Dims["D2"].AsFloat;
            fB = Dims['B'].AsFloat;
            fC = Dims['C'].AsFloat;
            fW = Dims['W'].AsFloat;
            fD4 = Dims["D4"].AsFloat;
            fD5 = Dims["D5"].AsFloat;
            fA1 = Dims["A1"].AsFloat;
        }

        protected override void GenerateElements()
        {
            base.GenerateElements();

            Point2D zpt1 = new Point2D(); // basis
            Point2D leftpt1 = new Point2D(), rightpt1 = new Point2D(), rightpt2 = new Point2D(), rightpt3 = new Point2D();
            Point2D leftpt2 = new Point2D();
            Point2D rightpt4 = new Point2D(), rightpt5 = new Point2D(), leftpt3 = new Point2D();

            Point2D endvert1 = new Point2D(), endvert2 = new Point2D(), endvert3 = new Point2D();

            int i;
            Point2D spt = new Point2D(), ept = new Point2D();
            double h;
            Point2D c1 = new Point2D(), c2 = new Point2D();
            Point2D pta = new Point2D(), ptb = new Point2D();

            Point2D ptM2 = new Point2D(), ptM2S = new Point2D();
            Point2D p54 = new Point2D(), p55 = new Point2D(), p56 = new Point2D(), p57 = new Point2D();
            Point2D p54S = new Point2D(), p55S = new Point2D(), p56S = new Point2D(), p57S = new Point2D();

            Point2D pEnde1 = new Point2D(), pEnde2 = new Point2D(), pM1 = new Point2D();

            Point2D p52 = new Point2D(), p53 = new Point2D();

            Point2D ptS1 = new Point2D(), ptS2 = new Point2D(), ptS3 = new Point2D(), ptS4 = new Point2D();

            Point2D DummyPt = new Point2D();
            double xx;

            // zpt1 lies at (0, R), so zpt1.y - R is 0. Most y values below are offsets from that
            // level.
            zpt1.x = 0;
            zpt1.y = fR;

            DummyPt.x = zpt1.x;
            DummyPt.y = zpt1.y - (fE / 2);

            AddMarkPoint(DummyPt, zpt1, "pBasis");

            // The block of width D runs from y = -F down by A. The section of width B continues
            // from the block's bottom to -E + F and gets no top edge of its own.
            leftpt1.x = zpt1.x - (fD / 2);
            leftpt1.y = zpt1.y - fR - fF;
            rightpt1.x = zpt1.x + (fD / 2);
            rightpt1.y = leftpt1.y;
            rightpt2.x = rightpt1.x;
            rightpt2.y = rightpt1.y - fA;
            rightpt3.x = leftpt1.x;
            rightpt3.y = rightpt2.y;

            leftpt2.x = zpt1.x + (fB / 2);
            leftpt2.y = rightpt2.y;
            rightpt4.x = leftpt2.x;
            rightpt4.y = zpt1.y - fR - fE + fF;
            rightpt5.x = zpt1.x - (fB / 2);
            rightpt5.y = rightpt4.y;
            leftpt3.x = rightpt5.x;
            leftpt3.y = rightpt2.y;

            // The vertical center line reaches 20 past both ends. It runs from R + 20 at the top
            // to -E - R - 20, which is one radius below the lower center at -E.
            endvert1.x = zpt1.x;
            endvert1.y = zpt1.y + 20;
            endvert2.x = zpt1.x;
            endvert2.y = zpt1.y - fR - fE - fR - 20;


            SetLayerColorLineTyp(Draw2D.LineTypes.FOR_PARTLINES);

            AddLine(leftpt1, rightpt1);
            AddLine(rightpt1, rightpt2);
            AddLine(rightpt2, rightpt3);
            AddLine(rightpt3, leftpt1);
            AddLine(leftpt2, rightpt4);
            AddLine(rightpt4, rightpt5);
            AddLine(rightpt5, leftpt3);


            // h is the height of the B section, from -E + F up to -F - A. Lines are drawn every 10
            // units from its middle up to its top edge. Because of the do-while, the first line is
            // drawn even when h is negative. Example: E=100, F=10, A=20 gives h=60, xx=-60 and
            // lines at -60, -50, -40 and -30.
            h = fE - (2 * fF) - fA;
            i = 0;
            spt.x = zpt1.x + (fB / 2);
            ept.x = zpt1.x - (fB / 2);
            xx = zpt1.y - fR - fE + fF + (h / 2);

            spt.y = xx;
            ept.y = spt.y;

            do
            {
                AddMarkPoint(DummyPt, spt, "pX1 (" + i + ")");
                AddMarkPoint(DummyPt, ept, "pX2 (" + i + ")");

                SetLayerColorLineTyp(Draw2D.LineTypes.FOR_PARTLINES);
                AddLine(spt, ept);

                i++;
                spt.y = xx + (i * 10);
                ept.y = spt.y;
            } while (spt.y <= rightpt3.y);

            SetLayerColorLineTyp(Draw2D.LineTypes.FOR_CENTERLINES);
            AddLine(endvert1, endvert2);

            if (viewMode == Interface2D.Views.Front)
            {
                // pM1 is the upper end's center at y = 0, and p52 starts at its rightmost point
                // (R, 0). p53 lies at half of C on the level y = -F.
                pM1.x = zpt1.x;
                pM1.y = zpt1.y - fR;

                p53.x = zpt1.x + fC / 2;
                p53.y = zpt1.y - fR - fF;
                p52.x = zpt1.x + fR;
                p52.y = zpt1.y - fR;

                // p52 is passed by ref together with R, pM1 and p53, so this call may move it
                // before the arc and the flank use it.
                calcUnit.calcUnit.GetKreisTangente(fR, pM1, p53, p52, ref p52);

                endvert3.x = zpt1.x;
                endvert3.y = zpt1.y - (2 * fR);
                // pEnde1 and pEnde2 give a horizontal center line through pM1 that extends 20
                // beyond the radius on each side.
                pEnde1.x = zpt1.x - fR - 20;
                pEnde1.y = pM1.y;
                pEnde2.x = zpt1.x + fR + 20;
                pEnde2.y = pM1.y;

                // A positive W adds a pair of circles of diameter D2, with centers W/2 off the
                // axis and G above y = -F. A W of 0 or less skips the circles and their center
                // lines.
                if (fW > 0)
                {
                    ptM2.x = zpt1.x + (fW / 2);
                    ptM2.y = p53.y + fG;

                    // The cross lines reach D2 from ptM2 in each direction, which is twice the
                    // drawn radius D2/2.
                    p54.x = ptM2.x - fD2;
                    p54.y = ptM2.y;
                    p55.x = ptM2.x + fD2;
                    p55.y = ptM2.y;
                    p56.x = zpt1.x + (fW / 2);
                    p56.y = ptM2.y + fD2;
                    p57.x = p56.x;
                    p57.y = ptM2.y - fD2;

                    // Schauen, wo die Spiegelpunkte zu liegen kommen
                    calcUnit.calcUnit.GetSpiegelYPunkt(zpt1, ptM2, ref ptM2S);

                    calcUnit.calcUnit.GetSpiegelYPunkt(zpt1, p54, ref p54S);
                    calcUnit.calcUnit.GetSpiegelYPunkt(zpt1, p55, ref p55S);
                    calcUnit.calcUnit.GetSpiegelYPunkt(zpt1, p56, ref p56S);
                    calcUnit.calcUnit.GetSpiegelYPunkt(zpt1, p57, ref p57S);

                    AddMarkPoint(DummyPt, p54, "p54");
                    AddMarkPoint(DummyPt, p55, "p55");
                    AddMarkPoint(DummyPt, p56, "p56");
                    AddMarkPoint(DummyPt, p57, "p57");

                    AddMarkPoint(DummyPt, p54S, "p54S");
                    AddMarkPoint(DummyPt, p55S, "p55S");
                    AddMarkPoint(DummyPt, p56S, "p56S");
                    AddMarkPoint(DummyPt, p57S, "p57S");

                    AddMarkPoint(DummyPt, ptM2, "pM2");
                    AddMarkPoint(DummyPt, ptM2S, "pM2S");
                }

                // pta.y = -E/2 is the mirror position for every AddMirrorY call. Mirroring y = 0
                // about it gives -E, so the upper end's features reappear at the lower end.
                pta.x = zpt1.x;
                pta.y = zpt1.y - fR - fE / 2;
                ptb.x = zpt1.x + fD / 2;
                ptb.y = pta.y;

                // c1 and c2 hold the GetSpiegelYPunkt counterparts of p52 and p53. The arc around
                // pM1 runs from p52 to c1, and the lines p52-p53 and c1-c2 form the two flanks.
                calcUnit.calcUnit.GetSpiegelYPunkt(zpt1, p52, ref c1);
                calcUnit.calcUnit.GetSpiegelYPunkt(zpt1, p53, ref c2);

                SetLayerColorLineTyp(Draw2D.LineTypes.FOR_PARTLINES);


                AddMirrorYArcCenter2Points(pM1, p52, c1, pta.y);
                AddMirrorYLine(p52, p53, pta.y);
                AddMirrorYLine(c1, c2, pta.y);


                // Three circles of diameters D3, D4 and D5 are drawn around pM1, and each is also
                // mirrored to the lower end.
                AddMirrorYCircle(pM1, fD3 / 2, pta.y);
                AddMirrorYCircle(pM1, fD4 / 2, pta.y);
                AddMirrorYCircle(pM1, fD5 / 2, pta.y);

                if (fW > 0)
                {
                    AddMirrorYCircle(ptM2, fD2 / 2, pta.y);
                    AddMirrorYCircle(ptM2S, fD2 / 2, pta.y);
                }


                SetLayerColorLineTyp(Draw2D.LineTypes.FOR_CENTERLINES);

                AddMirrorYLine(pEnde1, pEnde2, pta.y);
                if (fW > 0)
                {
                    AddMirrorYLine(p54, p55, pta.y);
                    AddMirrorYLine(p56, p57, pta.y);
                    AddMirrorYLine(p54S, p55S, pta.y);
                    AddMirrorYLine(p56S, p57S, pta.y);
                }

                AddMarkPoint(DummyPt, p52, "pV1");
                AddMarkPoint(DummyPt, p53, "pV2");
                AddMarkPoint(DummyPt, endvert3, "pV3");
                AddMarkPoint(DummyPt, c1, "pV1S");
                AddMarkPoint(DummyPt, c2, "pV2S");
            }
            else
            {
                // Outside the front view, the end is drawn as two vertical sides S_g apart, from y
                // = -F up to R - S_g/2. An arc of radius S_g/2 around pM1 joins their tops.
                ptS1.x = zpt1.x + fS_g / 2;
                ptS1.y = zpt1.y - fR - fF;
                ptS2.x = ptS1.x;
                ptS2.y = zpt1.y - fS_g / 2;
                ptS3.x = zpt1.x - fS_g / 2;
                ptS3.y = ptS2.y;
                ptS4.x = ptS3.x;
                ptS4.y = ptS1.y;

                pM1.x = zpt1.x;
                pM1.y = zpt1.y - fS_g / 2;

                // In this view the center line lies at y = 0 and spans S_g to each side.
                pEnde1.x = zpt1.x - fS_g;
                pEnde1.y = zpt1.y - fR;
                pEnde2.x = zpt1.x + fS_g;
                pEnde2.y = pEnde1.y;

                pta.x = zpt1.x;
                pta.y = zpt1.y - fR - fE / 2;
                ptb.x = zpt1.x + fD / 2;
                ptb.y = pta.y;



                SetLayerColorLineTyp(Draw2D.LineTypes.FOR_PARTLINES);

                AddMirrorYLine(ptS1, ptS2, pta.y);
                AddMirrorYLine(ptS4, ptS3, pta.y);
                AddMirrorYArcCenter2Points(pM1, ptS2, ptS3, pta.y);


                SetLayerColorLineTyp(Draw2D.LineTypes.FOR_CENTERLINES);

                AddMirrorYLine(pEnde1, pEnde2, pta.y);

                AddMarkPoint(DummyPt, ptS1, "pS1");
                AddMarkPoint(DummyPt, ptS2, "pS2");
                AddMarkPoint(DummyPt, ptS3, "pS3");
                AddMarkPoint(DummyPt, ptS4, "pS4");

            }

            // The body points, center line ends and mirror position are marked in both views. Here
            // pEnde1 and pEnde2 are labeled p52 and p53, while the front view marks the point p52
            // as pV1.
            AddMarkPoint(DummyPt, leftpt1, "p1");
            AddMarkPoint(DummyPt, rightpt1, "p2");
            AddMarkPoint(DummyPt, rightpt2, "p3");
            AddMarkPoint(DummyPt, rightpt3, "p4");
            AddMarkPoint(DummyPt, leftpt2, "p5");
            AddMarkPoint(DummyPt, rightpt4, "p6");
            AddMarkPoint(DummyPt, rightpt5, "p7");
            AddMarkPoint(DummyPt, leftpt3, "p8");

            AddMarkPoint(DummyPt, endvert1, "p50");
            AddMarkPoint(DummyPt, endvert2, "p51");
            AddMarkPoint(DummyPt, pM1, "pM1");
            AddMarkPoint(DummyPt, pEnde1, "p52");
            AddMarkPoint(DummyPt, pEnde2, "p53");
            AddMarkPoint(DummyPt, pta, "pSpiegel1");
            AddMarkPoint(DummyPt, ptb, "pSpiegel2");

        }


        #region ITyp30 Members

        public double Kn
        {
            get { return fKn; }
        }

        public double Hub
        {
            get { return fHub; }
        }

        public double D
        {
            get { return fD; }
        }

        public double D3
        {
            get { return fD3; }
        }

        public double Emin
        {
            get { return fEmin; }
        }

        public double Emax
        {
            get { return fEmax; }
        }

        public double F
        {
            get { return fF; }
        }

        public double R
        {
            get { return fR; }
        }

        public double S_g
        {
            get { return fS_g; }
        }

        public double A
        {
            get { return fA; }
        }

        public double E_mit
        {
            get { return fE_mit; }
        }

        public double G
        {
            get { return fG; }
        }

        public double D2
        {
            get { return fD2; }
        }

        public double B
        {
            get { return fB; }
        }

        public double C
        {
            get { return fC; }
        }

        public double W
        {
            get { return fW; }
        }

        public double D4
        {
            get { return fD4; }
        }

        public double D5
        {
            get { return fD5; }
        }

        public double A1
        {
            get { return fA1; }
        }

        #endregion

        #region Member declaration
        private double fKn, fHub, fD, fD3, fEmin, fEmax, fF, fR, fS_g, fA, fE_mit, fG, fD2,
            fB, fC, fW, fD4, fD5, fA1;
        #endregion

        #region IPart_Dyn_E_Dim Members

        /// <summary>
        /// liefert/setzt statisches Einbaumaß E
        /// </summary>
        public double E_Dyn
        {
            get
            {
                return E;
            }

            set
            {
                // Only fE changes. GenerateElements then rebuilds the drawing from the new length.
                fE = value;
                GenerateElements();
            }
        }

        #endregion

        public class Creator : Draw2D.PartCreatorBase, Draw2D.IPartCreatorFromType
        {
            public override bool IsResponsibleFor(string PartNo)
            {
                if (PartNo.Length < 6)
                {
                    return false;
                }
                // Any number of six or more characters that starts with "30" is accepted, with no
                // check on later characters.
                return (PartNo.StartsWith("30"));
            }
            public uPartInterfaces.IPart Create(Draw2D.IPartFactory PartFactory, Draw2D.ICreateParameter Parameter)
            {
                // The type number is checked again, so an unmatched number yields null rather than
                // a TTyp30.
                if (!IsResponsibleFor(Parameter.TypeNo))
                {
                    return null;
                }
                return new TTyp30(PartFactory, Parameter);
            }
        }
    }
}
