/*
 * Builds the 2D outline of a part from named dimensions and a variable distance E.
 * MapDimsToProperties copies the dimension table into fields. GenerateElements turns those fields
 * into part lines, center lines and labelled mark points, with one branch for the front view and
 * one for every other view. Both branches put the upper center at (0, 0), A/2 below the base point
 * p1, and pass the height -E/2 to each mirrored element. Setting E_Dyn clamps the value and
 * regenerates at once. The nested Creator filters type numbers and is the only code here that
 * calls the private constructor.
 */
using System;
using Draw2D;
using Interface2D;
using uTypes;
using calcUnit;
using uPart;
using uPartInterfaces;
using uIntTyp39;

namespace uTyp39
{
    //Exportklasse
    public class TTyp39 : TPart, IDraw, ITyp39, IPart_Dyn_E_Dim
    {
        #region Eigenschaften
        private double fA;
        private double fB;
        private double fD;
        private double fD2;
        private double fD3;
        /// <summary>
        /// fX and fY are vertical steps from the center height: X down to the first shoulder, X+Y
        /// to the second, and the same amounts back up from height -E.
        /// </summary>
        private double fX;
        private double fY;
        /// <summary>
        /// fEmin and fEmax bound E_Dyn. If Emin exceeds Emax, every input ends as Emax, because the
        /// upper test runs second.
        /// </summary>
        private double fEmin;
        private double fEmax;
        /// <summary>
        /// fKAS1 is read only by the non-front branch, as the width of the top segment and half the
        /// span of its horizontal center lines.
        /// </summary>
        private double fKAS1;

        public double A {get{ return fA; } }
        public double B { get { return fB; } }
        public double D { get { return fD; } }
        public double D2 { get { return fD2; } }
        public double D3 { get { return fD3; } }
        public double X { get { return fX; } }
        public double Y { get { return fY; } }
        public double Emin { get {return fEmin;}}
        public double Emax { get {return fEmax;} }
        public double KAS1 { get {return fKAS1;} }

        /// <summary>
        /// Out-of-range values are clamped, not rejected: with Emin 50 and Emax 200, an input of 30
        /// stores 50. The geometry is rebuilt on every set, even when the clamped value equals the
        /// current one.
        /// </summary>
        public double E_Dyn
        {
            set
            {
                if (value < fEmin)
                    value = fEmin;
                if (value > fEmax)
                    value = fEmax;
                fE = value;
                GenerateElements();
            }
            get { return E; }
        }
        #endregion
        #region interne Methoden
        private TTyp39(Draw2D.IPartFactory PartFactory, Draw2D.ICreateParameter Parameter)
            : base(PartFactory, Parameter)
        { }
        /// <summary>
        /// Single-letter keys are looked up in Dims by char and longer keys by string. E comes from
        /// Parameter1 instead of the table, so it is the value the caller supplies at creation.
        /// </summary>
        override protected void MapDimsToProperties()
        {
            fTypeNo = Dims["Typ"].AsString;
            fE = Parameter1;
            fA = Dims['A'].AsFloat;
            fB = Dims['B'].AsFloat;
            fD = Dims['D'].AsFloat;
            fD2 = Dims["D2"].AsFloat;
            fD3 = Dims["D3"].AsFloat;
            fX = Dims['X'].AsFloat;
            fY = Dims['Y'].AsFloat;
            fEmin = Dims["Emin"].AsFloat;
            fEmax = Dims["Emax"].AsFloat;
            fKAS1 = Dims["KAS1"].AsFloat;
        }
        protected override void GenerateElements()
        {
            base.GenerateElements();
            Point2D p1 = new Point2D();
            Point2D p2 = new Point2D();
            Point2D p3 = new Point2D();
            Point2D p4 = new Point2D();
            Point2D p5 = new Point2D();
            Point2D p6 = new Point2D();
            Point2D p7 = new Point2D();
            Point2D p8 = new Point2D();
            Point2D p9 = new Point2D();
            Point2D p10 = new Point2D();
            Point2D p11 = new Point2D();
            Point2D p12 = new Point2D();
            Point2D p13 = new Point2D();
            Point2D p1S = new Point2D();
            Point2D p2S = new Point2D();
            Point2D p3S = new Point2D();
            Point2D p4S = new Point2D();
            Point2D p5S = new Point2D();
            Point2D pZ = new Point2D();
            Point2D pM1 = new Point2D();
            Point2D p20= new Point2D();
            Point2D p21 = new Point2D();
            Point2D p22 = new Point2D();
            Point2D p23 = new Point2D();
            Point2D p24 = new Point2D();
            Point2D p25 = new Point2D();
            Point2D p50 = new Point2D();
            Point2D p51 = new Point2D();
            Point2D p52 = new Point2D();
            Point2D p53 = new Point2D();
            Point2D p54 = new Point2D();
            Point2D p55 = new Point2D();
            Point2D pSpiegel1 = new Point2D();
            Point2D pSpiegel2 = new Point2D();


            // In the front view, everything hangs off pM1 = (0, 0), and the lower copy sits at
            // height -E. Example: A 40 and E 100 give p1 (0, 20), the mark reference p50 (0, -30)
            // and the mirror height pSpiegel1.y -50.
            if (viewMode == Views.Front)
            {
                p1.x = 0;
                p1.y = fA / 2.0;
                p50.x = p1.x;
                p50.y = p1.y - fE / 2.0;
                AddMarkPoint(p50, p1, "pBasis");


                pM1.x = p1.x;
                pM1.y = p1.y - fA / 2.0;

                p2.x = p1.x + fB / 2.0;
                p2.y = pM1.y - fX - fY;

                p3.x = p2.x;
                p3.y = pM1.y - fX;

                p4.x = p1.x + fA / 2.0;
                p4.y = pM1.y;

                // p4 is passed both as input and as the ref result, so the call overwrites its
                // starting value (A/2, 0). The lines and the arc below use the returned point.
                calcUnit.calcUnit.GetKreisTangente(fA / 2.0, pM1, p3, p4, ref p4);

                p5.x = p1.x;
                p5.y = p1.y - fA;

                p6.x = p1.x + fD / 2.0;
                p6.y = p2.y;

                p7.x = p6.x;
                p7.y = pM1.y - fE + fX + fY;

                p8.x = p1.x - fD / 2.0;
                p8.y = p7.y;

                pSpiegel1.x = p1.x - fD / 2.0;
                pSpiegel1.y = pM1.y - fE / 2.0;

                pSpiegel2.x = p1.x + fD / 2.0;
                pSpiegel2.y = pSpiegel1.y;


                // Each result goes into its own S variable. p1S to p5S are the counterparts of p2
                // to p6, so each suffix number is one less than its source's.
                calcUnit.calcUnit.GetSpiegelYPunkt(p1, p2, ref p1S);
                calcUnit.calcUnit.GetSpiegelYPunkt(p1, p3, ref p2S);
                calcUnit.calcUnit.GetSpiegelYPunkt(p1, p4, ref p3S);
                calcUnit.calcUnit.GetSpiegelYPunkt(p1, p5, ref p4S);
                calcUnit.calcUnit.GetSpiegelYPunkt(p1, p6, ref p5S);

                // Center line endpoints reach 20 units beyond the part. The vertical line runs
                // from A/2 + 20 down to -E - A/2 - 20, and the horizontal lines run 20 past the
                // radius A/2 at heights 0 and -E.
                p20.x = p1.x;
                p20.y = p1.y + 20;
                p21.x = p1.x;
                p21.y = pM1.y - fE - fA / 2.0 - 20;
                p22.x = p1.x - fA / 2.0 - 20;
                p22.y = pM1.y;
                p23.x = p1.x + fA / 2.0 + 20;
                p23.y = pM1.y;
                p24.x = p22.x;
                p24.y = pM1.y - fE;
                p25.x = p23.x;
                p25.y = p24.y;

                this.SetLayerColorLineTyp(LineTypes.FOR_PARTLINES);
                // p5S closes the four-sided outline through p6, p7 and p8 between the shoulders.
                // With E 100, X 5 and Y 10, it runs from height -15 to -85, which is E - 2(X+Y) =
                // 70.
                AddLine(p5S, p6);
                AddLine(p6, p7);
                AddLine(p7, p8);
                AddLine(p8, p5S);

                // Each mirrored element receives the mid-height -E/2 of pSpiegel1 as its last
                // argument, so one call covers an upper shape and its lower counterpart.
                AddMirrorYCircle(pM1, fD3 / 2.0, pSpiegel1.y);
                AddMirrorYCircle(pM1, fD2 / 2.0, pSpiegel1.y);
                AddMirrorYArcCenter2Points(pM1, p4, p3S, pSpiegel1.y);
                AddMirrorYLine(p2, p3, pSpiegel1.y);
                AddMirrorYLine(p1S, p2S, pSpiegel1.y);
                AddMirrorYLine(p3, p4, pSpiegel1.y);
                AddMirrorYLine(p2S, p3S, pSpiegel1.y);

                this.SetLayerColorLineTyp(LineTypes.FOR_CENTERLINES);
                AddLine(p20, p21);
                AddLine(p22, p23);
                AddLine(p24, p25);

                // Mark labels are shifted against the variable names: label "p1" carries p2, and
                // "p5S" carries the point derived from p6. The marks hold the labels, not the
                // variable names.
                AddMarkPoint(p50, p2, "p1");
                AddMarkPoint(p50, p3, "p2");
                AddMarkPoint(p50, p4, "p3");
                AddMarkPoint(p50, p5, "p4");
                AddMarkPoint(p50, p6, "p5");
                AddMarkPoint(p50, p7, "p6");
                AddMarkPoint(p50, p8, "p7");
                AddMarkPoint(p50, p1S, "p1S");
                AddMarkPoint(p50, p2S, "p2S");
                AddMarkPoint(p50, p3S, "p3S");
                AddMarkPoint(p50, p4S, "p4S");
                AddMarkPoint(p50, p5S, "p5S");
                AddMarkPoint(p50, pM1, "pM1");
                AddMarkPoint(p50, pSpiegel1, "pSpiegel1");
                AddMarkPoint(p50, pSpiegel2, "pSpiegel2");

                AddMarkPoint(p50, p20, "p20");
                AddMarkPoint(p50, p21, "p21");
                AddMarkPoint(p50, p22, "p22");
                AddMarkPoint(p50, p23, "p23");
                AddMarkPoint(p50, p24, "p24");
                AddMarkPoint(p50, p25, "p25");
            }
            else
            {
                // This branch uses pZ at (0, A/2 - E/2) as the mark reference, and p50 becomes a
                // center line endpoint. Heights step down from p1: a top segment of width KAS1 at
                // A/2, shoulders of width B at -X and -X-Y, and an inner rectangle of width D from
                // -X-Y to -E+X+Y.
                p1.x = 0;
                p1.y = fA / 2.0;
                pZ.x = p1.x;
                pZ.y = p1.y - fE / 2.0;
                AddMarkPoint(pZ, p1, "pBasis");

                p2.x = p1.x - fKAS1 / 2;
                p2.y = p1.y;

                p3.x = p1.x + fKAS1 / 2;
                p3.y = p1.y;

                p4.x = p2.x;
                p4.y = p1.y - fA/2 - fX;

                p5.x = p3.x;
                p5.y = p4.y;

                p6.x = p1.x - fB/2;
                p6.y = p4.y;

                p7.x = p1.x + fB/2;
                p7.y = p4.y;

                p8.x = p6.x;
                p8.y = p1.y - fA /2 - fX - fY;

                p9.x = p7.x;
                p9.y = p8.y;

                p10.x = p1.x - fD / 2;
                p10.y = p8.y;

                p11.x = p1.x + fD / 2;
                p11.y = p8.y;

                p12.x = p10.x;
                p12.y = p1.y - fA /2 - fE + fX + fY;

                p13.x = p11.x;
                p13.y = p12.y;

                pSpiegel1.x = p10.x;
                pSpiegel1.y = p1.y - fA/2 - fE/2;

                pSpiegel2.x = p11.x;
                pSpiegel2.y = pSpiegel1.y;

                // The vertical center line spans A/2 + 20 down to -A/2 - E - 20. The two
                // horizontal lines span from -KAS1 to +KAS1 at heights 0 and -E.
                p50.x = p1.x;
                p50.y = p1.y + 20;
                p51.x = p1.x;
                p51.y = p1.y - fA - fE - 20;
                p52.x = p1.x - fKAS1;
                p52.y = p1.y - fA / 2;
                p53.x = p1.x + fKAS1;
                p53.y = p52.y;
                p54.x = p52.x;
                p54.y = p52.y - fE;
                p55.x = p53.x;
                p55.y = p54.y;


                this.SetLayerColorLineTyp(LineTypes.FOR_PARTLINES);

                // The first six lines are reflected through height -E/2. The rectangle sides p10
                // to p13 are instead reflected through the vertical x = p1.x, which is 0.
                AddMirrorYLine(p2, p3, pSpiegel1.y);
                AddMirrorYLine(p2, p4, pSpiegel1.y);
                AddMirrorYLine(p3, p5, pSpiegel1.y);
                AddMirrorYLine(p6, p7, pSpiegel1.y);
                AddMirrorYLine(p6, p8, pSpiegel1.y);
                AddMirrorYLine(p7, p9, pSpiegel1.y);
                AddMirrorXLine(p10, p11, p1.x);
                AddMirrorXLine(p11, p13, p1.x);
                AddMirrorXLine(p13, p12, p1.x);
                AddMirrorXLine(p12, p10, p1.x);

                this.SetLayerColorLineTyp(LineTypes.FOR_CENTERLINES);

                AddLine(p50, p51);
                AddLine(p52, p53);
                AddLine(p54, p55);

                AddMarkPoint(pZ, p2, "p1");
                AddMarkPoint(pZ, p3, "p2");
                AddMarkPoint(pZ, p4, "p3");
                AddMarkPoint(pZ, p5, "p4");
                AddMarkPoint(pZ, p6, "p5");
                AddMarkPoint(pZ, p7, "p6");
                AddMarkPoint(pZ, p8, "p7");
                AddMarkPoint(pZ, p9, "p8");
                AddMarkPoint(pZ, p10, "p9");
                AddMarkPoint(pZ, p11, "p10");
                AddMarkPoint(pZ, p12, "p11");
                AddMarkPoint(pZ, p13, "p12");
                AddMarkPoint(pZ, pSpiegel1, "pSpiegel1");
                AddMarkPoint(pZ, pSpiegel2, "pSpiegel2");

                AddMarkPoint(pZ, p50, "p50");
                AddMarkPoint(pZ, p51, "p51");
                AddMarkPoint(pZ, p52, "p52");
                AddMarkPoint(pZ, p53, "p53");
                AddMarkPoint(pZ, p54, "p54");
                AddMarkPoint(pZ, p55, "p55");
            }
        }
        #endregion


        #region Factory-Klasse
        //Exportklasse
        public class Creator : PartCreatorBase, IPartCreatorFromType
        {
            /// <summary>
            /// Numbers shorter than six characters are rejected before the prefix test, so "39" and
            /// "39123" fail while "391234" passes. A null PartNo throws on Length.
            /// </summary>
            public override bool IsResponsibleFor(string PartNo)
            {
                if (PartNo.Length < 6) return false;
                return PartNo.StartsWith("39");
            }

            /// <summary>
            /// Create checks Parameter.TypeNo again and returns null, instead of throwing, when the
            /// number does not match.
            /// </summary>
            public IPart Create(Draw2D.IPartFactory PartFactory, Draw2D.ICreateParameter Parameter)
            {
                if (!this.IsResponsibleFor(Parameter.TypeNo)) return null;
                return new TTyp39(PartFactory, Parameter);
            }
        }
        #endregion
    }
}
