/*
 * Describes a part of type 46 whose dimensions come from one table row, and turns them into 2D
 * drawing elements in either a front or a section view. The nested Creator accepts part numbers
 * that start with "46" and builds the part through the private constructor. MapDimsToProperties
 * copies the row's columns from the inherited Dims into the f-fields, and it must run before
 * GenerateElements reads them. GenerateElements computes named points relative to p0, adds part
 * lines and then centerlines, and records each point as a mark point relative to pBasis. Setting L
 * stores the new length and redraws immediately.
 */
using System;
using System.Globalization;
using Interface2D;
using Draw2D;
using uTypes;
using calcUnit;
using uIntTyp46;
using uPartInterfaces;

namespace uTyp46 {
    /// <summary>
    /// Definition des Typ46-Anbauteils
    /// </summary>
    public class TTyp46 : uPart.TPart, IDraw, IPart, IDebug, ITyp46, IPart_Dyn_L_Dim {

        #region Eigenschaften

        /// <summary>
        /// Length along x, first read from the row's L column; the L property overwrites it and
        /// then regenerates the drawing.
        /// </summary>
        private double fL;
        /// <summary>
        /// Ek from the row. It is also copied into the inherited fE, sets the pBasis offset, and
        /// fixes the height of the horizontal front-view centerline.
        /// </summary>
        private double fEk;

        /// <summary>
        /// Dimensions from the row. A, B, D, F, D3, G, N, Pl, R, S, S1, Sp, T and Ab5_d shape the
        /// drawing; the rest are only returned by the ITyp46 getters.
        /// </summary>
        private double fA;
        private double fB;
        private double fC;
        private double fD;
        private double fF;
        private double fD1;
        private double fD3;
        private double fG;
        private double fN;
        private double fPl;
        private double fR;
        private double fS;
        private double fS1;
        private double fSp;
        private double fT;
        private double fU;
        private double fAa;
        private double fAb5_d;
        private double fAb5_l;
        private double fAb8_d;
        private double fAb8_l;
        private double fSr;
        private double fK1;
        
        #endregion Eigenschaften

        #region Schnittstelle IPart_Dyn_L_Dim

        /// <summary>
        /// Länge des Bauteiles (2D-Ansicht) in Millimeter
        /// </summary>
        public double L {
            get { return fL; }
            // Storing first and then calling GenerateElements keeps the drawing in step with the
            // length; with L = 200 and S1 = 30 the front-view band moves to x 85..115.
            set {
                fL = value;
                GenerateElements();
            }
        }
        #endregion Schnittstelle IPart_Dyn_L_Dim

        #region Konstruktoren, Destruktoren


        /// <summary>
        /// Being private, the constructor is reachable only from inside TTyp46, which includes the
        /// nested Creator; both arguments are passed straight to TPart.
        /// </summary>
        private TTyp46(IPartFactory PartFactory, ICreateParameter Parameter)
            : base(PartFactory, Parameter) {
        }

        #endregion Konstruktoren, Destruktoren
        #region Redefinierte Methoden

        protected override string FilterExpression {
            get {
                // The en-US culture keeps a dot as the decimal separator, so Parameter1 = 12.5
                // gives L >= 12.5. The doubled braces leave a literal {0} inside the Typ quotes,
                // and rows come back sorted by typ, then by ascending L.
                return string.Format(CultureInfo.GetCultureInfo("en-US"), "( (Typ = '{{0}}') and (L >= {0}) ) order by typ, L", Parameter1);
            }
        }

        /// <summary>
        /// Single-letter keys are passed as char literals and longer keys as strings; every value
        /// except Typ is read as a float.
        /// </summary>
        protected override void MapDimsToProperties() {
            fTypeNo = Dims["Typ"].AsString;
            fL = Dims['L'].AsFloat;
            fEk = Dims["Ek"].AsFloat;
            fE = fEk;

            fA = Dims['A'].AsFloat;
            fB = Dims['B'].AsFloat;
            fC = Dims['C'].AsFloat;
            fD = Dims['D'].AsFloat;
            fF = Dims['F'].AsFloat;
            fD1 = Dims["D1"].AsFloat;
            fD3 = Dims["D3"].AsFloat;
            fG = Dims['G'].AsFloat;
            fN = Dims['N'].AsFloat;
            fPl = Dims["Pl"].AsFloat;
            fR = Dims['R'].AsFloat;
            fS = Dims['S'].AsFloat;
            fS1 = Dims["S1"].AsFloat;
            fSp = Dims["Sp"].AsFloat;
            fT = Dims['T'].AsFloat;
            fU = Dims['U'].AsFloat;
            fAa = Dims["Aa"].AsFloat;
            fAb5_d = Dims["Ab5_d"].AsFloat;
            fAb5_l = Dims["Ab5_l"].AsFloat;
            fAb8_d = Dims["Ab8_d"].AsFloat;
            fAb8_l = Dims["Ab8_l"].AsFloat;
            fSr = Dims["Sr"].AsFloat;
            fK1 = Dims["K1"].AsFloat;
        }

        /// <summary>
        /// base.GenerateElements runs first, then one of the two view branches computes its points
        /// and adds outlines and centerlines. Each mirrored call receives p0.x as its axis
        /// argument, so each symmetric half is computed only once.
        /// </summary>
        protected override void GenerateElements() {
            base.GenerateElements();
            
            Point2D p0 = new Point2D();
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
            Point2D p14 = new Point2D();
            Point2D p15 = new Point2D();
            Point2D p16 = new Point2D();
            Point2D p17 = new Point2D();
            Point2D p18 = new Point2D();

            Point2D pM1 = new Point2D();
            Point2D pM2 = new Point2D();

            Point2D p20 = new Point2D();
            Point2D p21 = new Point2D();
            Point2D p22 = new Point2D();
            Point2D p23 = new Point2D();
            Point2D p24 = new Point2D();
            Point2D p25 = new Point2D();
            Point2D p26 = new Point2D();
            Point2D p27 = new Point2D();

            Point2D pB = new Point2D();

            // Local copy of Ab5_d for the hole centered on x = T: with T = 60 and Ab5_d = 10,
            // p15.x = 65, p17.x = 55, and the p24/p25 centerline sits at 60.
            double lfAb5_d = fAb5_d;

            Point2D pBasis = new Point2D();

            // Any view other than Front falls into the section branch.
            if (viewMode == Views.Front) {
                #region ... in der Frontansicht ...

                p0.x = 0;
                // Choosing p0.y = D - B/2 makes p1.y = p0.y - D + B/2 come out as 0; with D = 50
                // and B = 16, p0.y = 42, p1.y = 0 and p3.y = -8.
                p0.y = fD - fB / 2;
                pBasis.x = p0.x;
                // pBasis lies Ek/2 below p0 and is the reference point passed to every
                // AddMarkPoint call in this method.
                pBasis.y = p0.y - fEk / 2;
                AddMarkPoint(pBasis, p0, "pBasis");

                p1.x = p0.x;
                p1.y = p0.y - fD + fB / 2;


                p2.x = p0.x + fA / 2 - fG;
                p2.y = p1.y;


                p3.x = p2.x;
                p3.y = p2.y - fB / 2;

                // Center of the arc that joins p2 to p6. Because p2.y is 0, it sits at x = A/2 -
                // B/2 and y = -B/4 - 6.
                pM1.x = p0.x + fA / 2 - fB / 2;
                pM1.y = p2.y - fB / 4 - 6;
                
             
                // The band of width S1 is centered at L/2: p4.x = L/2 - S1/2 and p12.x = p4.x +
                // S1, so p20 marks its center.
                p4.x = p0.x + fL / 2 - fS1 / 2;
                p4.y = p3.y;

                p5.x = p4.x;
                // A fixed offset of 12 below p4 gives the lower edge that p5 shares with p6 and
                // with the sloped line down to p7.
                p5.y = p4.y - 12;

                p6.x = p3.x;
                p6.y = p5.y;

                p7.x = p0.x + fB / 4;
                p7.y = p1.y - fB;

                p8.x = p0.x;
                p8.y = p7.y;

                p9.x = p1.x;
                p9.y = p1.y - fSp;

                p10.x = p9.x + fPl / 2;
                p10.y = p9.y;

                p11.x = p10.x;
                p11.y = p1.y;

                p12.x = p4.x + fS1;
                p12.y = p4.y;

                p13.x = p12.x;
                // Since p3.y + D equals p0.y, the top edge of the band lines up with p0.
                p13.y = p3.y + fD;

                p14.x = p4.x;
                p14.y = p13.y;

                p15.x = p0.x + fT + lfAb5_d / 2;
                p15.y = p9.y;

                p16.x = p15.x;
                p16.y = p1.y;

                p17.x = p15.x - lfAb5_d;
                p17.y = p15.y;

                p18.x = p17.x;
                p18.y = p16.y;

                // Centerlines overshoot the outline by 20 at each end: p20 lies 20 below p5, and
                // p21 lies 20 above p14.
                p20.x = p4.x + fS1 / 2;
                p20.y = p5.y - 20;

                p21.x = p20.x;
                p21.y = p14.y + 20;

                p22.x = p8.x;
                p22.y = p8.y - 20;

                p23.x = p22.x;
                p23.y = p0.y + 20;

                p24.x = p17.x + lfAb5_d / 2;
                p24.y = p17.y - 20;

                p25.x = p24.x;
                p25.y = p18.y + 20;

                p26.x = p14.x - 20;
                // p2.y is 0, so this horizontal centerline lies at height Ek and spans the band
                // plus 20 on each side.
                p26.y = p2.y + fEk;

                p27.x = p12.x + 20;
                p27.y = p26.y;
              
                // Calls up to the next SetLayerColorLineTyp are grouped as part lines; the
                // centerlines follow after the switch.
                SetLayerColorLineTyp(LineTypes.FOR_PARTLINES);


                AddMirrorXLine(p1, p2, p0.x);
                AddMirrorXArcCenter2Points(pM1, p6, p2, p0.x);

                AddMirrorXLine(p5, p6, p0.x);

                AddMirrorXLine(p5, p7, p0.x);
                AddMirrorXLine(p7, p8, p0.x);

                AddMirrorXLine(p9, p10, p0.x);
                AddMirrorXLine(p10, p11, p0.x);

                AddMirrorXLine(p12, p13, p0.x);
                AddMirrorXLine(p13, p14, p0.x);
                AddMirrorXLine(p4, p14, p0.x);
                AddMirrorXLine(p4, p12, p0.x);

                AddMirrorXLine(p15, p16, p0.x);
                AddMirrorXLine(p17, p18, p0.x);

                SetLayerColorLineTyp(LineTypes.FOR_CENTERLINES);

                AddMirrorXLine(p20, p21, p0.x);
                AddMirrorXLine(p24, p25, p0.x);
                AddMirrorXLine(p26, p27, p0.x);

                // p22-p23 lies on x = p0.x, the axis given to the mirrored calls, so a single
                // plain line is enough.
                AddLine(p22, p23);


                // The mark labels here match the variable names, which lets each computed point be
                // checked against pBasis.
                AddMarkPoint(pBasis, pM1, "pM1");

                AddMarkPoint(pBasis, p1, "p1");
                AddMarkPoint(pBasis, p2, "p2");
                AddMarkPoint(pBasis, p3, "p3");

                AddMarkPoint(pBasis, p4, "p4");
                AddMarkPoint(pBasis, p5, "p5");
                AddMarkPoint(pBasis, p6, "p6");
                AddMarkPoint(pBasis, p7, "p7");
                AddMarkPoint(pBasis, p8, "p8");
                AddMarkPoint(pBasis, p9, "p9");
                AddMarkPoint(pBasis, p10, "p10");
                AddMarkPoint(pBasis, p11, "p11");
                AddMarkPoint(pBasis, p12, "p12");
                AddMarkPoint(pBasis, p13, "p13");
                AddMarkPoint(pBasis, p14, "p14");
                AddMarkPoint(pBasis, p15, "p15");
                AddMarkPoint(pBasis, p16, "p16");
                AddMarkPoint(pBasis, p17, "p17");
                AddMarkPoint(pBasis, p18, "p18");

                AddMarkPoint(pBasis, p20, "p20");
                AddMarkPoint(pBasis, p21, "p21");
                AddMarkPoint(pBasis, p22, "p22");
                AddMarkPoint(pBasis, p23, "p23");
                AddMarkPoint(pBasis, p24, "p24");
                AddMarkPoint(pBasis, p25, "p25");
                AddMarkPoint(pBasis, p26, "p26");
                AddMarkPoint(pBasis, p27, "p27");
                #endregion
            } else {
                #region ... in der Schnittansicht ...

                // The section view uses the same origin and pBasis as the front view, so marks in
                // both views share one reference.
                p0.x = 0;
                p0.y = fD - fB / 2;
                pBasis.x = p0.x;
                pBasis.y = p0.y - fEk / 2;
                AddMarkPoint(pBasis, p0, "pBasis");


                pM1.x = p0.x;
                // Circle center R below p0. pStart, built from pM1.y + R, is therefore the top of
                // that circle and coincides with p0.
                pM1.y = p0.y - fR;

                pM2.x = p0.x + fF / 2 - fB / 2;
                pM2.y = p0.y - fD + fB / 4;

                // Half width (N + 4)/2 from the axis, so N = 20 gives p1.x = 12; p1.y is 0 as in
                // the front view.
                p1.x = p0.x + (fN + 4) / 2;
                p1.y = p0.y - fD + fB / 2;


                p2.x = p0.x + fF / 2 - fG;
                p2.y = p1.y;

                p3.x = p2.x;
                p3.y = p2.y - fB / 2;

                p4.x = p0.x;
                p4.y = p3.y;

                Point2D pStart = new Point2D(pM1.x, pM1.y + fR);
                // GetKreisTangente fills p5 through ref from radius R, center pM1, p1 and pStart.
                // p5 becomes the shared end of the arc around pM1 and of the line to p1.
                calcUnit.calcUnit.GetKreisTangente(fR, pM1, p1, pStart, ref p5);

                p7.x = p1.x;
                // p7 to p11 outline a web of width S below p1, using the same offset of 12 below
                // p3 as the front view.
                p7.y = p3.y - 12;

                p8.x = p7.x;
                p8.y = p1.y - fB;

                p9.x = p8.x + fS;
                p9.y = p8.y;

                p10.x = p9.x;
                p10.y = p7.y;

                p11.x = p9.x;
                p11.y = p1.y;


                p20.x = p0.x;
                p20.y = p1.y - fB - 20;

                p21.x = p0.x;
                p21.y = p0.y + 20;

                // This horizontal centerline through pM1 spans exactly the diameter 2R.
                p22.x = pM1.x - fR;
                p22.y = pM1.y;

                p23.x = pM1.x + fR;
                p23.y = pM1.y;


                SetLayerColorLineTyp(LineTypes.FOR_PARTLINES);
                // GetSpiegelYPunkt fills pB through ref from p0 and p5; pB is the second endpoint
                // of the arc and is marked as p5S.
                calcUnit.calcUnit.GetSpiegelYPunkt(p0, p5, ref pB);
                AddMirrorXArcCenter2Points(pM1, p5, pB, p0.x);
                AddMirrorXLine(p5, p1, p0.x);
                AddMirrorXLine(p1, p2, p0.x);
                AddMirrorXArcCenter2Points(pM2, p3, p2, p0.x);
                AddMirrorXLine(p3, p4, p0.x);

                AddMirrorXLine(p1, p7, p0.x);
                AddMirrorXLine(p7, p8, p0.x);
                AddMirrorXLine(p8, p9, p0.x);
                AddMirrorXLine(p9, p10, p0.x);
                AddMirrorXLine(p10, p11, p0.x);
                AddMirrorXLine(p7, p10, p0.x);
                // The D3 circle, of radius D3/2, is added without mirroring because its center pM1
                // lies on x = p0.x.
                AddCircle(pM1, fD3 / 2);

                SetLayerColorLineTyp(LineTypes.FOR_CENTERLINES);

                AddLine(p20, p21);
                AddLine(p22, p23);

                AddMarkPoint(pBasis, pM1, "pM1");
                AddMarkPoint(pBasis, pM2, "pM2");

                AddMarkPoint(pBasis, p1, "p1");
                AddMarkPoint(pBasis, p2, "p2");
                AddMarkPoint(pBasis, p3, "p3");
                AddMarkPoint(pBasis, p4, "p4");
                AddMarkPoint(pBasis, p5, "p5");
                AddMarkPoint(pBasis, pB, "p5S");
                AddMarkPoint(pBasis, p7, "p7");
                AddMarkPoint(pBasis, p8, "p8");
                AddMarkPoint(pBasis, p9, "p9");
                AddMarkPoint(pBasis, p10, "p10");
                AddMarkPoint(pBasis, p11, "p11");

                AddMarkPoint(pBasis, p20, "p20");
                AddMarkPoint(pBasis, p21, "p21");
                AddMarkPoint(pBasis, p22, "p22");
                AddMarkPoint(pBasis, p23, "p23");
                #endregion
            }
        }

        #endregion Redefinierte Methoden

        #region Schnittstelle ITyp46
        public double Ek { get { return fEk; } }
        public double A { get { return fA; } }
        public double B { get { return fB; } }
        public double C { get { return fC; } }
        public double D { get { return fD; } }
        public double F { get { return fF; } }
        public double D1 { get { return fD1; } }
        public double D3 { get { return fD3; } }
        public double G { get { return fG; } }
        public double N { get { return fN; } }
        public double Pl { get { return fPl; } }
        public double R { get { return fR; } }
        public double S { get { return fS; } }
        public double S1 { get { return fS1; } }
        public double Sp { get { return fSp; } }
        public double T { get { return fT; } }
        public double U { get { return fU; } }
        public double Aa { get { return fAa; } }
        public double Ab5_d { get { return fAb5_d; } }
        public double Ab5_l { get { return fAb5_l; } }
        public double Ab8_d { get { return fAb8_d; } }
        public double Ab8_l { get { return fAb8_l; } }
        public double Sr { get { return fSr; } }
        public double K1 { get { return fK1; } }
        #endregion Schnittstelle ITyp46

        #region Nested type: Creator
        /// <summary>
        /// Typspezifische Klasse, die das TTyp46-Objekt erstellt.
        /// </summary>
        public class Creator : PartCreatorBase, IPartCreatorFromType, IPartCreator {

            /// <summary>
            /// Stellt fest, ob dieser Creator für den angegebenen Typ zuständig ist.
            /// </summary>
            public override bool IsResponsibleFor(string PartNo) {
                // Numbers shorter than six characters are rejected before the prefix test, so
                // "4612" returns false while "460012" returns true; a null PartNo throws at
                // Length.
                if (PartNo.Length < 6) {
                    return false;
                }
                return PartNo.StartsWith("46");
            }

            /// <summary>
            /// Erstellt das TTyp46-Objekt, das Erbnis von TPart ist.
            /// </summary>
            public IPart Create(IPartFactory PartFactory, ICreateParameter Parameter) {
                // Repeats the responsibility test on the type number, so a foreign type yields
                // null instead of a TTyp46.
                if (!IsResponsibleFor(Parameter.TypeNo)) {
                    return null;
                }
                return new TTyp46(PartFactory, Parameter);
            }
        }
        #endregion
    }
}
