/*
 * Describes a part of type 48 from one table row and draws it in either a front or a section view.
 * The nested Creator accepts six-or-more-character numbers that start with "48" and calls the
 * private constructor. MapDimsToProperties fills the f-fields from the inherited Dims, which
 * GenerateElements then needs. The front view adds a D1 circle on the axis, plus a D4 circle whose
 * position comes from the slope of the edge p7-p5. The section view takes p11 as its origin.
 * Writing L stores the length and rebuilds the drawing.
 */
using System;
using System.Globalization;
using Interface2D;
using Draw2D;
using uTypes;
using calcUnit;
using uIntTyp48;
using uPartInterfaces;

namespace uTyp48 {
    /// <summary>
    /// Definition des Typ48-Anbauteils
    /// </summary>
    public class TTyp48 : uPart.TPart, IDraw, IPart, IDebug, ITyp48, IPart_Dyn_L_Dim {

        #region Eigenschaften

        /// <summary>
        /// Length along x. The L property overwrites it and redraws straight away.
        /// </summary>
        private double fL;
        /// <summary>
        /// Da and Er come from the row. Er is copied into the inherited fE and sets both the pBasis
        /// offset and the height of the front centerline, while Da is only returned by its getter.
        /// </summary>
        private double fDa;
        private double fEr;
            
        /// <summary>
        /// A, B, C, D, D1, D3, D4, F, G, N, R, S and S1 drive GenerateElements; Alpha, Ab5_d,
        /// Ab5_l, Sr, Gs_d and Gs_l are only exposed through ITyp48.
        /// </summary>
        private double fA;
        private double fB;
        private double fC;
        private double fD;
        private double fF;
        private double fD1; 
        private double fD3; 
        private double fD4; 
        private double fG; 
        private double fN; 
        private double fR; 
        private double fS; 
        private double fS1; 
        private double fAlpha; 
        private double fAb5_d; 
        private double fAb5_l; 
        private double fSr; 
        private double fGs_d;
        private double fGs_l; 
        #endregion Eigenschaften

        #region Schnittstelle IPart_Dyn_L_Dim

        /// <summary>
        /// Länge des Bauteiles (2D-Ansicht) in Millimeter
        /// </summary>
        public double L {
            get { return fL; }
            set {
                // Assigning fL before GenerateElements is what lets the new length reach the band
                // position L/2 - S1/2.
                fL = value;
                GenerateElements();
            }
        }
        #endregion Schnittstelle IPart_Dyn_L_Dim

        #region Konstruktoren, Destruktoren


        /// <summary>
        /// Private, so only code inside TTyp48, such as the nested Creator, can construct it; both
        /// arguments go straight to TPart.
        /// </summary>
        private TTyp48(IPartFactory PartFactory, ICreateParameter Parameter)
            : base(PartFactory, Parameter) {
        }
        #endregion Konstruktoren, Destruktoren
        #region Redefinierte Methoden

        protected override string FilterExpression {
            get {
                // The invariant en-US format writes Parameter1 with a dot, for example L >= 7.5.
                // The escaped braces keep a literal {0} in the Typ condition, and matches are
                // sorted by typ and then by L.
                return string.Format(CultureInfo.GetCultureInfo("en-US"), "( (Typ = '{{0}}') and (L >= {0}) ) order by typ, L", Parameter1);
            }
        }

        /// <summary>
        /// Copies one row into the fields, with char keys for single letters and string keys
        /// otherwise.
        /// </summary>
        protected override void MapDimsToProperties() {
            fTypeNo = Dims["Typ"].AsString;
            fL = Dims['L'].AsFloat;
            fDa = Dims["Da"].AsFloat;
            fEr = Dims["Er"].AsFloat;
            fE = fEr;

            fA = Dims['A'].AsFloat;
            fB = Dims['B'].AsFloat;
            fC = Dims['C'].AsFloat;
            fD = Dims['D'].AsFloat;
            fF = Dims['F'].AsFloat;
            fD1 = Dims["D1"].AsFloat;
            fD3 = Dims["D3"].AsFloat;
            fD4 = Dims["D4"].AsFloat;
            fG = Dims['G'].AsFloat;
            fN = Dims['N'].AsFloat;
            fR = Dims['R'].AsFloat;
            fS = Dims['S'].AsFloat;
            fS1 = Dims["S1"].AsFloat;
            fAlpha = Dims["Alpha"].AsFloat;
            fAb5_d = Dims["Ab5_d"].AsFloat;
            fAb5_l = Dims["Ab5_l"].AsFloat;
            fSr = Dims["Sr"].AsFloat;
            fGs_d = Dims["Gs_d"].AsFloat;
            fGs_l = Dims["Gs_l"].AsFloat;
        }

        /// <summary>
        /// After base.GenerateElements, one branch computes points and adds part lines, then
        /// switches to centerlines. Mirrored calls take the origin's x as their axis.
        /// </summary>
        protected override void GenerateElements() {
            base.GenerateElements();
            double lfWinkel;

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

            Point2D pM1 = new Point2D();
            Point2D pM2 = new Point2D();
            Point2D pM3 = new Point2D();

            Point2D p20 = new Point2D();
            Point2D p21 = new Point2D();
            Point2D p22 = new Point2D();
            Point2D p23 = new Point2D();
            Point2D p24 = new Point2D();
            Point2D p25 = new Point2D();
            Point2D p26 = new Point2D();
            Point2D p27 = new Point2D();
            Point2D p28 = new Point2D();
            Point2D p29 = new Point2D();
            Point2D p30 = new Point2D();
            Point2D p31 = new Point2D();

            Point2D pB = new Point2D();

            // lfWinkel and lfS2 are filled by GetGeradenParameter; lfGs_Hoehe and lfB2 are then
            // derived from them to place pM3.
            double lfGs_Hoehe = 0;
            double lfB2 = 0;
            double lfS2 = 0;

            Point2D pBasis = new Point2D();

            if (viewMode == Views.Front) {
                #region ... in der Frontansicht ...

                // BasisPunkt
                p0.x = 0;
                // p0 sits at height D, which makes p1.y = B/2 and p3.y = 0; with B = 16, p1.y and
                // p2.y are 8.
                p0.y = fD;
                pBasis.x = p0.x;
                pBasis.y = p0.y - fEr / 2;
                AddMarkPoint(pBasis, p0, "pBasis");


                p1.x = p0.x;
                p1.y = p0.y - fD + fB / 2;


                p2.x = p0.x + fA / 2 - fG;
                p2.y = p1.y;


                p3.x = p2.x;
                p3.y = p2.y - fB / 2;


                // Arc center for the corner from p2 to p6, at x = A/2 - B/2 and y = B/2 - B/4 - 6.
                pM1.x = p0.x + fA / 2 - fB / 2;
                pM1.y = p2.y - fB / 4 - 6;


                // The S1-wide band is centered at L/2: with L = 200 and S1 = 30, p4.x = 85, p9.x =
                // 115 and the centerline p20 is at 100.
                p4.x = p0.x + fL / 2 - fS1 / 2;
                p4.y = p3.y;

                p5.x = p4.x;
                p5.y = p4.y - 12;

                p6.x = p3.x;
                p6.y = p5.y;

                p7.x = p0.x + fB / 4;
                p7.y = p1.y - fB;

                p8.x = p0.x;
                p8.y = p7.y;


                p9.x = p4.x + fS1;
                p9.y = p4.y;

                // p3.y is 0 here, so p10.y = D puts the top of the band at p0's height.
                p10.x = p9.x;
                p10.y = p3.y + fD;

                p11.x = p4.x;
                p11.y = p10.y;
                
                pM2.x = p0.x;
                // pM2 works out to (0, 0), which is the center of the D1 circle on the axis.
                pM2.y = p1.y - fB / 2;

                lfWinkel = 0;
                // GetGeradenParameter writes lfWinkel and lfS2 through ref from the sloped edge
                // p7-p5. lfWinkel then goes to Math.Tan, which expects radians.
                calcUnit.calcUnit.GetGeradenParameter(p7, p5, ref lfWinkel, ref lfS2);
                // Example: with C = 40, B = 16 and lfWinkel = 0.5, this gives 16 * tan 0.5 ≈ 8.74.
                // Then lfB2 ≈ 3.63, and pM3 = (20, 8 - 3.63 = 4.37).
                lfGs_Hoehe = (fC / 2 - fB / 4) * Math.Tan(lfWinkel);
                lfB2 = (fB - lfGs_Hoehe) / 2;

                pM3.x = p0.x + fC / 2;
                pM3.y = p1.y - lfB2;

                p20.x = p5.x + fS1 / 2;
                p20.y = p5.y - 20;

                p21.x = p20.x;
                p21.y = p11.y + 20;

                p22.x = p11.x - 20;
                // pM2.y is 0, so this horizontal centerline lies at height Er and reaches 20
                // beyond the band.
                p22.y = pM2.y + fEr;

                p23.x = p10.x + 20;
                p23.y = p22.y;

                p24.x = p0.x;
                p24.y = p8.y - 20;

                p25.x = p0.x;
                p25.y = p0.y + 20;

                // The pM2 cross reaches D1 to each side, twice the circle's radius D1/2.
                p26.x = pM2.x - fD1;
                p26.y = pM2.y;

                p27.x = pM2.x + fD1;
                p27.y = pM2.y;

                p28.x = pM3.x;
                // p28 to p31 form a cross of half length D4 around pM3.
                p28.y = pM3.y - fD4;
                p29.x = pM3.x;
                p29.y = pM3.y + fD4;

                p30.x = pM3.x - fD4;
                p30.y = pM3.y;
                p31.x = pM3.x + fD4;
                p31.y = pM3.y;


                SetLayerColorLineTyp(LineTypes.FOR_PARTLINES);


                AddMirrorXLine(p1, p2, p0.x);
                AddMirrorXArcCenter2Points(pM1, p6, p2, p0.x);
                AddMirrorXLine(p5, p6, p0.x);
                AddMirrorXLine(p5, p7, p0.x);
                AddMirrorXLine(p7, p8, p0.x);
                AddMirrorXLine(p9, p10, p0.x);
                AddMirrorXLine(p10, p11, p0.x);
                AddMirrorXLine(p11, p4, p0.x);
                AddMirrorXLine(p4, p9, p0.x);
                AddMirrorXCircle(pM2, fD1 / 2, p0.x);
                // The D4 circle and its cross are drawn only when D4 > 0; a zero or negative D4
                // leaves both out.
                if (fD4 > 0) {
                    AddMirrorXCircle(pM3, fD4 / 2, p0.x);
                }

                SetLayerColorLineTyp(LineTypes.FOR_CENTERLINES);

                AddMirrorXLine(p20, p21, p0.x);
                AddMirrorXLine(p22, p23, p0.x);
                if (fD4 > 0) {
                    AddMirrorXLine(p28, p29, p0.x);
                    AddMirrorXLine(p30, p31, p0.x);
                }
                // Both lines are already symmetric about x = p0.x, so each is added once without
                // mirroring.
                AddLine(p26, p27);
                AddLine(p24, p25);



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

                AddMarkPoint(pBasis, pM1, "pM1");
                AddMarkPoint(pBasis, pM2, "pM2");
                AddMarkPoint(pBasis, pM3, "pM3");

                AddMarkPoint(pBasis, p20, "p20");
                AddMarkPoint(pBasis, p21, "p21");
                AddMarkPoint(pBasis, p22, "p22");
                AddMarkPoint(pBasis, p23, "p23");
                AddMarkPoint(pBasis, p24, "p24");
                AddMarkPoint(pBasis, p25, "p25");
                AddMarkPoint(pBasis, p26, "p26");
                AddMarkPoint(pBasis, p27, "p27");
                AddMarkPoint(pBasis, p28, "p28");
                AddMarkPoint(pBasis, p29, "p29");
                AddMarkPoint(pBasis, p30, "p30");
                AddMarkPoint(pBasis, p31, "p31");

                #endregion
            } else {
                #region ... in der Schnittansicht ...

                // BasisPunkt
                p11.x = 0;
                // The section branch uses p11 as origin at height D, and pBasis again lies Er/2
                // below it.
                p11.y = fD;
                pBasis.x = p11.x;
                pBasis.y = p11.y - fEr / 2;
                AddMarkPoint(pBasis, p11, "pBasis");


                pM1.x = p11.x;
                // fD - fR equals p11.y - R here, because p11.y is D.
                pM1.y = fD - fR;

                pM2.x = p11.x + fF / 2 - fB / 2;
                pM2.y = p11.y - fD + fB / 4;

                p1.x = p11.x + (fN + 4) / 2;
                // Half width (N + 4)/2 from the axis at height B/2; N = 20 gives p1.x = 12.
                p1.y = p11.y - fD + fB / 2;


                p2.x = p11.x + fF / 2 - fG;
                p2.y = p1.y;

                p3.x = p2.x;
                p3.y = p2.y - fB / 2;

                p4.x = p11.x;
                p4.y = p3.y;

                // pStart is the top of the circle around pM1, which coincides with p11.
                Point2D pStart = new Point2D(pM1.x, pM1.y + fR);
                // GetKreisTangente fills p5 through ref from R, pM1, p1 and pStart. p5 is then the
                // endpoint shared by the arc and the line to p1.
                calcUnit.calcUnit.GetKreisTangente(fR, pM1, p1, pStart, ref p5);

                p6.x = p1.x;
                // p6 to p10 outline a web of width S, starting 12 below p3.
                p6.y = p3.y - 12;

                p7.x = p6.x;
                p7.y = p1.y - fB;

                p8.x = p7.x + fS;
                p8.y = p7.y;

                p9.x = p8.x;
                p9.y = p6.y;

                p10.x = p8.x;
                p10.y = p1.y;


                p20.x = p11.x;
                p20.y = p1.y - fB - 20;

                p21.x = p11.x;
                p21.y = p11.y + 20;

                p22.x = pM1.x - fR;
                p22.y = pM1.y;

                p23.x = pM1.x + fR;
                p23.y = pM1.y;


                SetLayerColorLineTyp(LineTypes.FOR_PARTLINES);
                // GetSpiegelYPunkt fills pB through ref from p11 and p5, and pB is marked as p5S.
                calcUnit.calcUnit.GetSpiegelYPunkt(p11, p5, ref pB);
                // The arc from p5 to pB is added through AddArcCenter2Points, the call that takes
                // no axis argument.
                AddArcCenter2Points(pM1, p5, pB);
                AddMirrorXLine(p1, p5, p11.x);
                AddMirrorXLine(p1, p2, p11.x);
                AddMirrorXArcCenter2Points(pM2, p3, p2, p11.x);
                AddMirrorXLine(p3, p4, p11.x);
                // The D3 circle is passed the axis even though its center pM1 lies on x = p11.x.
                AddMirrorXCircle(pM1, fD3 / 2, p11.x);

                AddMirrorXLine(p1, p6, p11.x);
                AddMirrorXLine(p6, p7, p11.x);
                AddMirrorXLine(p7, p8, p11.x);
                AddMirrorXLine(p8, p9, p11.x);
                AddMirrorXLine(p9, p10, p11.x);
                AddMirrorXLine(p6, p9, p11.x);

                SetLayerColorLineTyp(LineTypes.FOR_CENTERLINES);

                AddLine(p20, p21);
                AddLine(p22, p23);

                AddMarkPoint(pBasis, p1, "p1");
                AddMarkPoint(pBasis, p2, "p2");
                AddMarkPoint(pBasis, p3, "p3");
                AddMarkPoint(pBasis, p4, "p4");
                AddMarkPoint(pBasis, p5, "p5");
                AddMarkPoint(pBasis, pB, "p5S");
                AddMarkPoint(pBasis, p6, "p7");
                AddMarkPoint(pBasis, p7, "p8");
                AddMarkPoint(pBasis, p8, "p9");
                AddMarkPoint(pBasis, p9, "p10");
                AddMarkPoint(pBasis, p10, "p11");

                AddMarkPoint(pBasis, pM1, "pM1");
                AddMarkPoint(pBasis, pM2, "pM2");

                AddMarkPoint(pBasis, p20, "p20");
                AddMarkPoint(pBasis, p21, "p21");
                AddMarkPoint(pBasis, p22, "p22");
                AddMarkPoint(pBasis, p23, "p23");

                #endregion
            }
        }

        #endregion Redefinierte Methoden

        #region Schnittstelle ITyp48
        public double Da { get { return fDa; } }
        public double Er { get { return fEr; } }
        public double A { get { return fA; } }
        public double B { get { return fB; } }
        public double C { get { return fC; } }
        public double D { get { return fD; } }
        public double F { get { return fF; } }
        public double D1 { get { return fD1; } }
        public double D3 { get { return fD3; } }
        public double D4 { get { return fD4; } }
        public double G { get { return fG; } }
        public double N { get { return fN; } }
        public double R { get { return fR; } }
        public double S { get { return fS; } }
        public double S1 { get { return fS1; } }
        public double Alpha { get { return fAlpha; } }
        public double Ab5_d { get { return fAb5_d; } }
        public double Ab5_l { get { return fAb5_l; } }
        public double Sr { get { return fSr; } }
        public double Gs_d { get { return fGs_d; } }
        public double Gs_l { get { return fGs_l; } }
        #endregion Schnittstelle ITyp48

        #region Nested type: Creator
        /// <summary>
        /// Typspezifische Klasse, die das TTyp48-Objekt erstellt.
        /// </summary>
        public class Creator : PartCreatorBase, IPartCreatorFromType, IPartCreator {

            /// <summary>
            /// Stellt fest, ob dieser Creator für den angegebenen Typ zuständig ist.
            /// </summary>
            public override bool IsResponsibleFor(string PartNo) {
                // Anything under six characters fails before the prefix test: "48" alone returns
                // false, while "480100" returns true.
                if (PartNo.Length < 6) {
                    return false;
                }
                return PartNo.StartsWith("48");
            }

            /// <summary>
            /// Erstellt das TTyp48-Objekt, das Erbnis von TPart ist.
            /// </summary>
            public IPart Create(IPartFactory PartFactory, ICreateParameter Parameter) {
                // Returns null for a type number this creator does not accept; otherwise it
                // constructs the part through the private constructor.
                if (!IsResponsibleFor(Parameter.TypeNo)) {
                    return null;
                }
                return new TTyp48(PartFactory, Parameter);
            }
        }
        #endregion
    }
}
