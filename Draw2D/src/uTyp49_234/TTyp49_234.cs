#region

using System;

#endregion


namespace uTyp49_234
{
    /// <summary>
    /// Class TTyp49_234.
    /// </summary>
    public class TTyp49_234 : uPart.TPart, Draw2D.IDraw, uPartInterfaces.IPart, Draw2D.IDebug, uIntTyp49_234.ITyp49_234
    {
        #region Private Fields

        /// <summary>
        /// The f da
        /// </summary>
        private double fDa;
        /// <summary>
        /// The f a
        /// </summary>
        private double fA;
        /// <summary>
        /// The f b
        /// </summary>
        private double fB;
        /// <summary>
        /// The f c
        /// </summary>
        private double fC;
        /// <summary>
        /// The f f
        /// </summary>
        private double fF;
        /// <summary>
        /// The f r
        /// </summary>
        private double fR;
        /// <summary>
        /// The f s
        /// </summary>
        private double fS;
        /// <summary>
        /// The f t
        /// </summary>
        private double fT;
        /// <summary>
        /// The f alpha_2
        /// </summary>
        private double fAlpha_2;
        /// <summary>
        /// The f c_alpha
        /// </summary>
        private double fC_alpha;
        /// <summary>
        /// The f RS
        /// </summary>
        private double fRs;
        /// <summary>
        /// The f d2
        /// </summary>
        private double fd2;
        /// <summary>
        /// The f multi guide type
        /// </summary>
        private uIntTyp49_234.Variant fMultiGuideType;

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="TTyp49_234"/> class.
        /// </summary>
        /// <param name="PartFactory">The part factory.</param>
        /// <param name="Parameter">The parameter.</param>
        private TTyp49_234(Draw2D.IPartFactory PartFactory, Draw2D.ICreateParameter Parameter)
            : base(PartFactory, Parameter)
        {
        }

        #endregion

        #region Public Properties

	    #region Implemented Interfaces

        #region IPart

        /// <summary>
        /// Gets the name of the table.
        /// </summary>
        /// <value>The name of the table.</value>
        protected override string TableName
        {
            get
            {
                // The table name is a fixed string returned to the base class. It is the same for
                // every instance, whatever fTypeNo or fMultiGuideType holds.
                return "Typ491";
            }
        }
        #endregion

        #region ITyp49_234
        /// <summary>
        /// Gets the da.
        /// </summary>
        /// <value>The da.</value>
        public double Da
        {
            get
            {
                // Da is used as a diameter throughout: Da/2 + S is the outer radius about pM1, and
                // Da/2 + S is also the y of pMittelp. A value of Da = 100 with S = 10 puts
                // pMittelp at (0, 60).
                return fDa;
            }
        }

        /// <summary>
        /// Gets the a.
        /// </summary>
        /// <value>The a.</value>
        public double A
        {
            get
            {
                return fA;
            }
        }

        /// <summary>
        /// Gets the b.
        /// </summary>
        /// <value>The b.</value>
        public double B
        {
            get
            {
                // B sets the x of the front-view slot sides (B/2). For mgG3 and mgG4 it also
                // decides, by comparison with Da + 2·S, which side-view layout is drawn.
                return fB;
            }
        }

        /// <summary>
        /// Gets the c.
        /// </summary>
        /// <value>The c.</value>
        public double C
        {
            get
            {
                return fC;
            }
        }

        /// <summary>
        /// Gets the f.
        /// </summary>
        /// <value>The f.</value>
        public double F
        {
            get
            {
                return fF;
            }
        }

        /// <summary>
        /// Gets the r.
        /// </summary>
        /// <value>The r.</value>
        public double R
        {
            get
            {
                return fR;
            }
        }

        /// <summary>
        /// Gets the s.
        /// </summary>
        /// <value>The s.</value>
        public double S
        {
            get
            {
                return fS;
            }
        }

        /// <summary>
        /// Gets the t.
        /// </summary>
        /// <value>The t.</value>
        public double T
        {
            get
            {
                return fT;
            }
        }

        /// <summary>
        /// Gets the alpha_2.
        /// </summary>
        /// <value>The alpha_2.</value>
        public double Alpha_2
        {
            get
            {
                return fAlpha_2;
            }
        }

        /// <summary>
        /// Gets the c_alpha.
        /// </summary>
        /// <value>The c_alpha.</value>
        public double C_alpha
        {
            get
            {
                return fC_alpha;
            }
        }

        /// <summary>
        /// Gets the r s.
        /// </summary>
        /// <value>The r s.</value>
        public double Rs
        {
            get
            {
                // Holds the Rs dimension after MapDimsToProperties. Each drawing method replaces
                // it with the R value of the part created from the derived type number, so Rs read
                // after GenerateElements reports that value instead.
                return fRs;
            }
        }

        /// <summary>
        /// Gets the d2.
        /// </summary>
        /// <value>The d2.</value>
        public double d2
        {
            get
            {
                // d2 is both the x width of the pap30..pap41 contour and the distance that contour
                // reaches beyond the outer block edges, in every view.
                return fd2;
            }
        }

        /// <summary>
        /// Gets the type of the multi guide.
        /// </summary>
        /// <value>The type of the multi guide.</value>
        public uIntTyp49_234.Variant MultiGuideType
        {
            get
            {
                // Only MapDimsToProperties sets this, from the type suffix. Any suffix it does not
                // recognise gives mgNone.
                return fMultiGuideType;
            }
        }
        #endregion
        #endregion

        #endregion

        #region Protected Methods

        /// <summary>
        /// Maps the dims to properties.
        /// </summary>
        protected override void MapDimsToProperties()
        {
            // The type number is read from the "type" dimension first. An empty string there falls
            // back to the "Typ" dimension, so rows that carry the number only under "Typ" still
            // produce a type number.
            fTypeNo = Dims["type"].AsString;
            if (fTypeNo == "")
                fTypeNo = Dims["Typ"].AsString;
            
            // Everything from index 6 on is taken as the variant suffix; for example "491234G2A"
            // yields "G2A". A type number shorter than six characters makes Substring throw
            // ArgumentOutOfRangeException, and exactly six characters gives an empty suffix, which
            // ends as mgNone.
            string typ = fTypeNo.Substring(6);

            // The comparisons are exact and case-sensitive, so "g3" or "G3X" both fall through to
            // mgNone. mgNone draws a single slot outline in the front view and uses the
            // B_smaller_DA side view.
            if (typ == "G2A")
                fMultiGuideType = uIntTyp49_234.Variant.mgG2A;
            else if (typ == "G2P")
                fMultiGuideType = uIntTyp49_234.Variant.mgG2P;
            else if (typ == "G3")
                fMultiGuideType = uIntTyp49_234.Variant.mgG3;
            else if (typ == "G4")
                fMultiGuideType = uIntTyp49_234.Variant.mgG4;
            else
                fMultiGuideType = uIntTyp49_234.Variant.mgNone;

            // fE is inherited and is the only value here stored outside this class's own fields.
            // The drawing methods use it as the y of the circle center for paXrj and to offset
            // PunktB below pMittelp by E/2. Single-letter dimensions are looked up with char keys
            // and the longer names with string keys.
            fE = Dims['E'].AsFloat;
            fDa = Dims["Da"].AsFloat;
            fA = Dims['A'].AsFloat;
            fB = Dims['B'].AsFloat;
            fC = Dims['C'].AsFloat;
            fF = Dims['F'].AsFloat;
            fR = Dims['R'].AsFloat;
            fS = Dims['S'].AsFloat;
            fT = Dims['T'].AsFloat;
            // Alpha_2 is used only as an angle subtracted from 3π/2 when building the line that
            // yields sa. Half of C_alpha is used only as the x of paXrj on the circle of radius
            // Da/2 + S.
            fAlpha_2 = Dims["Alpha_2"].AsFloat;
            fC_alpha = Dims["C_alpha"].AsFloat;
            // This value of fRs lasts only until a drawing method runs, because each of them
            // assigns SR.R to fRs.
            fRs = Dims["Rs"].AsFloat;
            fd2 = Dims["d2"].AsFloat;
        }

        /// <summary>
        /// Generates the elements.
        /// </summary>
        protected override void GenerateElements()
        {
            // The base step runs before any point of this part is built. The view-specific methods
            // that follow only add elements and never remove any.
            base.GenerateElements();

            // We use 2 different calls for each view

            if (viewMode == Interface2D.Views.Side)
            {
                // Only Interface2D.Views.Side selects the side-view path. Every other view value,
                // not just Front, falls through to the front view.
                GenerateElements_SideView();
            }
            else
            {
                GenerateElements_FrontView();
            }
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Generates the elements_ front view.
        /// </summary>
        protected void GenerateElements_FrontView()
        {
            // All working points are locals created fresh on each call, so no geometry carries
            // over between calls. The only field this method writes is fRs.
            uTypes.Point2D pMittelp = new uTypes.Point2D();
            uTypes.Point2D PunktB = new uTypes.Point2D();
            uTypes.Point2D paXrj = new uTypes.Point2D();
            uTypes.Point2D Hilfspunkt = new uTypes.Point2D();
            uTypes.Point2D pointPlausible = new uTypes.Point2D();
            // trans is never assigned, so the helper part is created at the position of a freshly
            // constructed Point2D.
            uTypes.Point2D trans = new uTypes.Point2D();

            uTypes.Point2D pM1 = new uTypes.Point2D();
            uTypes.Point2D pM2 = new uTypes.Point2D();
            uTypes.Point2D pM3 = new uTypes.Point2D();
            uTypes.Point2D pM2Spiegel = new uTypes.Point2D();
            uTypes.Point2D pM3Spiegel = new uTypes.Point2D();

            // pap1..pap7 first hold the two construction lines used for sa and are then reassigned
            // for the real outline. Their first values are no longer available once sa has been
            // taken.
            uTypes.Point2D pap1 = new uTypes.Point2D();
            uTypes.Point2D pap2 = new uTypes.Point2D();
            uTypes.Point2D pap3 = new uTypes.Point2D();
            uTypes.Point2D pap4 = new uTypes.Point2D();
            uTypes.Point2D pap5 = new uTypes.Point2D();
            uTypes.Point2D pap6 = new uTypes.Point2D();
            uTypes.Point2D pap7 = new uTypes.Point2D();
            uTypes.Point2D pap8 = new uTypes.Point2D();
            uTypes.Point2D pap9 = new uTypes.Point2D();
            uTypes.Point2D pap10 = new uTypes.Point2D();
            uTypes.Point2D pap11 = new uTypes.Point2D();
            uTypes.Point2D pap12 = new uTypes.Point2D();
            uTypes.Point2D pap13 = new uTypes.Point2D();
            uTypes.Point2D pap14 = new uTypes.Point2D();
            uTypes.Point2D pap15 = new uTypes.Point2D();
            uTypes.Point2D pap20 = new uTypes.Point2D();
            uTypes.Point2D pap21 = new uTypes.Point2D();
            uTypes.Point2D pap22 = new uTypes.Point2D();
            uTypes.Point2D pap23 = new uTypes.Point2D();
            uTypes.Point2D pap24 = new uTypes.Point2D();
            uTypes.Point2D pap25 = new uTypes.Point2D();
            uTypes.Point2D pap30 = new uTypes.Point2D();
            uTypes.Point2D pap31 = new uTypes.Point2D();
            uTypes.Point2D pap32 = new uTypes.Point2D();
            uTypes.Point2D pap33 = new uTypes.Point2D();
            uTypes.Point2D pap34 = new uTypes.Point2D();
            uTypes.Point2D pap35 = new uTypes.Point2D();
            uTypes.Point2D pap36 = new uTypes.Point2D();
            uTypes.Point2D pap37 = new uTypes.Point2D();
            uTypes.Point2D pap38 = new uTypes.Point2D();
            uTypes.Point2D pap39 = new uTypes.Point2D();
            uTypes.Point2D pap40 = new uTypes.Point2D();
            uTypes.Point2D pap41 = new uTypes.Point2D();
            uTypes.Point2D pap42 = new uTypes.Point2D();
            uTypes.Point2D pap43 = new uTypes.Point2D();

            uTypes.Point2D pap1Spiegel = new uTypes.Point2D();
            uTypes.Point2D pap2Spiegel = new uTypes.Point2D();
            uTypes.Point2D pap3Spiegel = new uTypes.Point2D();
            uTypes.Point2D pap4Spiegel = new uTypes.Point2D();
            uTypes.Point2D pap5Spiegel = new uTypes.Point2D();
            uTypes.Point2D pap6Spiegel = new uTypes.Point2D();
            uTypes.Point2D pap7Spiegel = new uTypes.Point2D();
            uTypes.Point2D pap9Spiegel = new uTypes.Point2D();
            uTypes.Point2D pap10Spiegel = new uTypes.Point2D();
            uTypes.Point2D pap11Spiegel = new uTypes.Point2D();
            uTypes.Point2D pap12Spiegel = new uTypes.Point2D();
            uTypes.Point2D pap13Spiegel = new uTypes.Point2D();
            uTypes.Point2D pap14Spiegel = new uTypes.Point2D();
            uTypes.Point2D pap15Spiegel = new uTypes.Point2D();
            uTypes.Point2D pap20Spiegel = new uTypes.Point2D();
            uTypes.Point2D pap21Spiegel = new uTypes.Point2D();
            uTypes.Point2D pap30Spiegel = new uTypes.Point2D();
            uTypes.Point2D pap31Spiegel = new uTypes.Point2D();
            uTypes.Point2D pap32Spiegel = new uTypes.Point2D();
            uTypes.Point2D pap33Spiegel = new uTypes.Point2D();
            uTypes.Point2D pap34Spiegel = new uTypes.Point2D();
            uTypes.Point2D pap35Spiegel = new uTypes.Point2D();
            uTypes.Point2D pap36Spiegel = new uTypes.Point2D();
            uTypes.Point2D pap37Spiegel = new uTypes.Point2D();
            uTypes.Point2D pap38Spiegel = new uTypes.Point2D();
            uTypes.Point2D pap39Spiegel = new uTypes.Point2D();
            uTypes.Point2D pap40Spiegel = new uTypes.Point2D();
            uTypes.Point2D pap41Spiegel = new uTypes.Point2D();

            uTypes.Point2D pap9L = new uTypes.Point2D();
            uTypes.Point2D pap10L = new uTypes.Point2D();
            uTypes.Point2D pap11L = new uTypes.Point2D();
            uTypes.Point2D pap9LSp = new uTypes.Point2D();
            uTypes.Point2D pap10LSp = new uTypes.Point2D();
            uTypes.Point2D pap11LSp = new uTypes.Point2D();
            uTypes.Point2D pap9R = new uTypes.Point2D();
            uTypes.Point2D pap10R = new uTypes.Point2D();
            uTypes.Point2D pap11R = new uTypes.Point2D();
            uTypes.Point2D pap9RSp = new uTypes.Point2D();
            uTypes.Point2D pap10RSp = new uTypes.Point2D();
            uTypes.Point2D pap11RSp = new uTypes.Point2D();
            uTypes.Point2D pap9O = new uTypes.Point2D();
            uTypes.Point2D pap10O = new uTypes.Point2D();
            uTypes.Point2D pap11O = new uTypes.Point2D();
            uTypes.Point2D pap9OS = new uTypes.Point2D();
            uTypes.Point2D pap10OS = new uTypes.Point2D();
            uTypes.Point2D pap11OS = new uTypes.Point2D();
            uTypes.Point2D pap42L = new uTypes.Point2D();
            uTypes.Point2D pap43L = new uTypes.Point2D();
            uTypes.Point2D pap42R = new uTypes.Point2D();
            uTypes.Point2D pap43R = new uTypes.Point2D();
            uTypes.Point2D pap42O = new uTypes.Point2D();
            uTypes.Point2D pap43O = new uTypes.Point2D();

            double r;
            double sief;
            double sa;
            double sib;
            double sie2;
            // Winkel1 and Winkel2 start at zero and are passed by ref to
            // GetKreisMittelpktUndWinkel before any arc reads them.
            double Winkel = 0d;
            double Winkel1 = 0d;
            double Winkel2 = 0d;
            double r5;
            double rot;
            double da;
            double db;

            string typeN;
            uIntTyp42standard.ITyp42standard SR;

            // The helper part number keeps characters 2 and 3 of fTypeNo between a fixed prefix
            // and suffix. For fTypeNo "491234G3" this gives "42" + "12" + "19" = "421219".
            typeN = "42" + fTypeNo.Substring(2, 2) + "19";

            // The created part is cast to ITyp42standard. A factory result of another type makes
            // the cast throw InvalidCastException, and a null result makes the first read of SR.F
            // throw NullReferenceException.
            SR = (uIntTyp42standard.ITyp42standard)fPartFactory.CreatePart(new Draw2D.CreateParameter
            {
                TypeNo = typeN,
                View = Interface2D.Views.Front,
                Position = trans
            });

            // Four values of the helper part are used. F becomes sief (used along y and halved
            // around pM1), E becomes sib and C becomes sie2 (their sum is the x of pap4), and R
            // replaces fRs, which this method does not read again.
            sief = SR.F;
            sib = SR.E;
            sie2 = SR.C;
            fRs = SR.R;

            // r is the radius Da/2 + S about the first pM1; Da = 100 and S = 10 give r = 60.
            r = fDa / 2.0 + fS;

            // This first pM1 at (0, E) serves only the paXrj calculation. pM1 is reassigned to (0,
            // pap2.y) further down.
            pM1.x = 0;
            pM1.y = fE;

            // paXrj.x is half of C_alpha and must satisfy |C_alpha/2| ≤ r. Otherwise Math.Acos
            // returns NaN, and paXrj, sa and every point built from them become NaN.
            paXrj.x = fC_alpha / 2;

            // Acos of x/r gives the angle whose cosine puts paXrj at that x on the circle. With
            // C_alpha = 72 and r = 60 the ratio is 0.6, so Winkel ≈ 0.927 rad.
            Winkel = System.Math.Acos((paXrj.x - pM1.x) / r);

            // Subtracting r·sin(Winkel) picks the point below the center. With the numbers above,
            // sin = 0.8, so paXrj.y = E − 48.
            paXrj.y = pM1.y - r * System.Math.Sin(Winkel);

            // Begrenzungen Dreieckschlitze als Hilfslinie

            pap1.x = fB / 2.0;
            // pap1 and pap2 share x = B/2, so together they only fix a vertical line; the y values
            // 10 and 20 just have to differ.
            pap1.y = 10d;

            pap2.x = fB / 2.0;
            pap2.y = 20d;

            // pap3 is the circle point. pap4 is pap3 offset by 20·Cos360 and 20·Sin360 of 3π/2 −
            // Alpha_2, so the pair fixes a second line through paXrj whose direction depends on
            // Alpha_2.
            pap3.x = paXrj.x;
            pap3.y = paXrj.y;

            pap4.x = pap3.x + 20 * calcUnit.calcUnit.Cos360(System.Math.PI * 3 / 2 - fAlpha_2);
            pap4.y = pap3.y + 20 * calcUnit.calcUnit.Sin360(System.Math.PI * 3 / 2 - fAlpha_2);

            // GetGeradenSchnittPkt4Pts receives both point pairs and writes Hilfspunkt. Only the
            // absolute y of that result is kept, as sa, which later sets how far pap10 lies above
            // pap9.
            calcUnit.calcUnit.GetGeradenSchnittPkt4Pts(ref Hilfspunkt, pap1, pap2, pap3, pap4);
            sa = System.Math.Abs(Hilfspunkt.y);

            // pMittelp = (0, Da/2 + S) is the reference passed to every GetSpiegelYPunkt call
            // below; Da = 100 and S = 10 give (0, 60).
            pMittelp.x = 0;
            pMittelp.y = fDa / 2.0 + fS;

            // PunktB lies E/2 below pMittelp and is the first argument of every AddMarkPoint call
            // in this method.
            PunktB.x = pMittelp.x;
            PunktB.y = pMittelp.y - fE / 2.0;
            AddMarkPoint(PunktB, pMittelp, "pBasis");

            // Because pMittelp.y = Da/2 + S, this gives pap1 = (0, Da/2), pap2 = (Da/2, 0) and
            // pap3 = (Da/2 + S, 0). With Da = 100 and S = 10 these are (0, 50), (50, 0) and (60,
            // 0).
            pap1.x = pMittelp.x;
            pap1.y = pMittelp.y - fS;

            pap2.x = pMittelp.x + fDa / 2.0;
            pap2.y = pap1.y - fDa / 2.0;

            pap3.x = pap2.x + fS;
            pap3.y = pap2.y;

            // pap4..pap7 form a block to the right of the circle, with x from sib to sib + sie2
            // and y from sief/2 to sief/2 + S. pap5 and pap7 are later moved to pM2.x.
            pap4.x = pMittelp.x + sib + sie2;
            pap4.y = pap2.y + sief / 2.0;

            pap5.x = pap4.x - sie2;
            pap5.y = pap4.y;

            pap6.x = pap4.x;
            pap6.y = pap4.y + fS;

            pap7.x = pap5.x;
            pap7.y = pap6.y;

            // pM1 becomes (0, pap2.y), which is (0, 0) because pap2.y = pMittelp.y − S − Da/2. The
            // arcs and the horizontal reflections below are built about this point.
            pM1.x = pMittelp.x;
            pM1.y = pap2.y;

            // pap8 lies Da/2 + S + F below pM1, for example 60 + F with the numbers above. pap9
            // and pap10 add x = B/2 and, for pap10, the height sa.
            pap8.x = pMittelp.x;
            pap8.y = pM1.y - fDa / 2.0 - fS - fF;

            pap9.x = pap8.x + fB / 2.0;
            pap9.y = pap8.y;

            pap10.x = pap9.x;
            pap10.y = pap9.y + sa;

            // pap11 uses paXrj's coordinates as offsets from pM1.x and pap8.y. paXrj itself was
            // computed about (0, E), not about the current pM1.
            pap11.x = pM1.x + paXrj.x;
            pap11.y = pap8.y + paXrj.y;

            // pM2 starts at (0, pap7.y + R) and is then passed by ref, with pM1, the radius Da/2 +
            // S and R, to GetKreisMittelpktUndWinkel, which also fills Winkel1 and Winkel2. The
            // arcs further down read all three results.
            pM2.x = 0;
            pM2.y = pap7.y + fR;

            calcUnit.calcUnit.GetKreisMittelpktUndWinkel(pM1, fDa / 2.0 + fS, fR,
                        ref pM2, ref Winkel1, ref Winkel2);

            // pM3 reflects pM2 across the horizontal through pM1 (y = 2·pM1.y − pM2.y, here simply
            // −pM2.y). pap5 and pap7 are moved onto pM2.x so the block's inner corners share that
            // x.
            pM3.y = pM1.y - (pM2.y - pM1.y);
            pM3.x = pM2.x;
            pap5.x = pM2.x;
            pap7.x = pM2.x;

            // pap12..pap15 reflect pap7, pap6, pap4 and pap5 across the same horizontal, which
            // gives the lower block. Since pM1.y is 0, pap12.y is −pap7.y.
            pap12.x = pap7.x;
            pap12.y = pM1.y - (pap7.y - pM1.y);

            pap13.x = pap4.x;
            pap13.y = pap12.y;

            pap14.x = pap13.x;
            pap14.y = pM1.y - (pap4.y - pM1.y);

            pap15.x = pap12.x;
            pap15.y = pap14.y;

            // The pap30..pap41 contour is centered on x = pap4.x − sie2 (that is, sib) with width
            // d2, and it reaches d2 below pap12 and d2 above pap7. For example, sib = 80 and d2 =
            // 10 put pap30..pap35 at x = 85 and pap36..pap41 at x = 75.
            pap30.x = pap4.x - sie2 + fd2 / 2.0;
            pap30.y = pap12.y - fd2;

            pap31.x = pap30.x;
            pap31.y = pap12.y;

            // pap31..pap34 and pap37..pap40 repeat the y values of pap12, pap15, pap5 and pap7.
            // This lets the contour be drawn in pieces that stop at the two blocks.
            pap32.x = pap31.x;
            pap32.y = pap15.y;

            pap33.x = pap32.x;
            pap33.y = pap5.y;

            pap34.x = pap33.x;
            pap34.y = pap7.y;

            pap35.x = pap34.x;
            pap35.y = pap34.y + fd2;

            pap36.x = pap35.x - fd2;
            pap36.y = pap35.y;

            pap37.x = pap36.x;
            pap37.y = pap34.y;

            pap38.x = pap37.x;
            pap38.y = pap33.y;

            pap39.x = pap38.x;
            pap39.y = pap32.y;

            pap40.x = pap39.x;
            pap40.y = pap31.y;

            pap41.x = pap40.x;
            pap41.y = pap30.y;

            // Masshilfslinien
            pap20.x = pap4.x - sie2;
            // pap20–pap21 is a vertical line at x = sib that extends 20 units beyond the contour
            // at each end. The same 20-unit overhang is used for pap22..pap25.
            pap20.y = pap30.y - 20;

            pap21.x = pap20.x;
            pap21.y = pap35.y + 20;

            // pap22–pap23 is the horizontal line through pM1 spanning ±(sib + sie2 + 20).
            // pap24–pap25 is the vertical line at x = 0 from 20 below pap8 to 20 above pMittelp.
            pap22.x = pMittelp.x - sib - sie2 - 20;
            pap22.y = pM1.y;

            pap23.x = pMittelp.x + sib + sie2 + 20;
            pap23.y = pM1.y;

            pap24.x = pMittelp.x;
            pap24.y = pap8.y - 20;

            pap25.x = pMittelp.x;
            pap25.y = pMittelp.y + 20;

            //Spiegel
            calcUnit.calcUnit.GetSpiegelYPunkt(pMittelp, pM2, ref pM2Spiegel);
            // Each listed point gets a counterpart from GetSpiegelYPunkt relative to pMittelp.
            // pM1, pap8 and pap22..pap25 get none. The outline lines below are issued once for the
            // originals and once for the counterparts.
            calcUnit.calcUnit.GetSpiegelYPunkt(pMittelp, pM3, ref pM3Spiegel);
            calcUnit.calcUnit.GetSpiegelYPunkt(pMittelp, pap1, ref pap1Spiegel);
            calcUnit.calcUnit.GetSpiegelYPunkt(pMittelp, pap2, ref pap2Spiegel);
            calcUnit.calcUnit.GetSpiegelYPunkt(pMittelp, pap3, ref pap3Spiegel);
            calcUnit.calcUnit.GetSpiegelYPunkt(pMittelp, pap4, ref pap4Spiegel);
            calcUnit.calcUnit.GetSpiegelYPunkt(pMittelp, pap5, ref pap5Spiegel);
            calcUnit.calcUnit.GetSpiegelYPunkt(pMittelp, pap6, ref pap6Spiegel);
            calcUnit.calcUnit.GetSpiegelYPunkt(pMittelp, pap7, ref pap7Spiegel);
            calcUnit.calcUnit.GetSpiegelYPunkt(pMittelp, pap9, ref pap9Spiegel);
            calcUnit.calcUnit.GetSpiegelYPunkt(pMittelp, pap10, ref pap10Spiegel);
            calcUnit.calcUnit.GetSpiegelYPunkt(pMittelp, pap11, ref pap11Spiegel);
            calcUnit.calcUnit.GetSpiegelYPunkt(pMittelp, pap12, ref pap12Spiegel);
            calcUnit.calcUnit.GetSpiegelYPunkt(pMittelp, pap13, ref pap13Spiegel);
            calcUnit.calcUnit.GetSpiegelYPunkt(pMittelp, pap14, ref pap14Spiegel);
            calcUnit.calcUnit.GetSpiegelYPunkt(pMittelp, pap15, ref pap15Spiegel);
            calcUnit.calcUnit.GetSpiegelYPunkt(pMittelp, pap30, ref pap30Spiegel);
            calcUnit.calcUnit.GetSpiegelYPunkt(pMittelp, pap31, ref pap31Spiegel);
            calcUnit.calcUnit.GetSpiegelYPunkt(pMittelp, pap32, ref pap32Spiegel);
            calcUnit.calcUnit.GetSpiegelYPunkt(pMittelp, pap33, ref pap33Spiegel);
            calcUnit.calcUnit.GetSpiegelYPunkt(pMittelp, pap34, ref pap34Spiegel);
            calcUnit.calcUnit.GetSpiegelYPunkt(pMittelp, pap35, ref pap35Spiegel);
            calcUnit.calcUnit.GetSpiegelYPunkt(pMittelp, pap36, ref pap36Spiegel);
            calcUnit.calcUnit.GetSpiegelYPunkt(pMittelp, pap37, ref pap37Spiegel);
            calcUnit.calcUnit.GetSpiegelYPunkt(pMittelp, pap38, ref pap38Spiegel);
            calcUnit.calcUnit.GetSpiegelYPunkt(pMittelp, pap39, ref pap39Spiegel);
            calcUnit.calcUnit.GetSpiegelYPunkt(pMittelp, pap40, ref pap40Spiegel);
            calcUnit.calcUnit.GetSpiegelYPunkt(pMittelp, pap41, ref pap41Spiegel);
            calcUnit.calcUnit.GetSpiegelYPunkt(pMittelp, pap20, ref pap20Spiegel);
            calcUnit.calcUnit.GetSpiegelYPunkt(pMittelp, pap21, ref pap21Spiegel);

            // The L, R and O sets start as field-by-field copies of pap9..pap11 and their
            // counterparts. Each set can then be given its own angle without changing the
            // originals or the other sets.
            pap9L.x = pap9.x;
            pap9L.y = pap9.y;
            pap10L.x = pap10.x;
            pap10L.y = pap10.y;
            pap11L.x = pap11.x;
            pap11L.y = pap11.y;
            pap9LSp.x = pap9Spiegel.x;
            pap9LSp.y = pap9Spiegel.y;
            pap10LSp.x = pap10Spiegel.x;
            pap10LSp.y = pap10Spiegel.y;
            pap11LSp.x = pap11Spiegel.x;
            pap11LSp.y = pap11Spiegel.y;

            pap9R.x = pap9.x;
            pap9R.y = pap9.y;
            pap10R.x = pap10.x;
            pap10R.y = pap10.y;
            pap11R.x = pap11.x;
            pap11R.y = pap11.y;
            pap9RSp.x = pap9Spiegel.x;
            pap9RSp.y = pap9Spiegel.y;
            pap10RSp.x = pap10Spiegel.x;
            pap10RSp.y = pap10Spiegel.y;
            pap11RSp.x = pap11Spiegel.x;
            pap11RSp.y = pap11Spiegel.y;

            pap9O.x = pap9.x;
            pap9O.y = pap9.y;
            pap10O.x = pap10.x;
            pap10O.y = pap10.y;
            pap11O.x = pap11.x;
            pap11O.y = pap11.y;
            pap9OS.x = pap9Spiegel.x;
            pap9OS.y = pap9Spiegel.y;
            pap10OS.x = pap10Spiegel.x;
            pap10OS.y = pap10Spiegel.y;
            pap11OS.x = pap11Spiegel.x;
            pap11OS.y = pap11Spiegel.y;

            // Outline lines use FOR_PARTLINES until the switch to FOR_CENTERLINES after the slot
            // branches.
            SetLayerColorLineTyp(Draw2D.LineTypes.FOR_PARTLINES);

            // r5 is Rad(45) for mgG2A, mgG3 and mgG4 and 0 for mgG2P and mgNone. It is added to
            // multiples of Math.PI in the AddArc angles below, so it serves as an angle in
            // radians.
            if (fMultiGuideType == uIntTyp49_234.Variant.mgG2A ||
                fMultiGuideType == uIntTyp49_234.Variant.mgG3 ||
                fMultiGuideType == uIntTyp49_234.Variant.mgG4)
            {
                r5 = calcUnit.calcUnit.Rad(45);
            }
            else
            {
                r5 = 0;
            }

            // The circle centers, blocks, contour and helper lines all go through RotatePoint with
            // r5. pap8, pap9..pap11 with their counterparts and L/R/O copies, pap24 and pap25 are
            // not passed to RotatePoint with r5.
            u2Dfuncs.u2Dfuncs.RotatePoint(pM2, r5);
            u2Dfuncs.u2Dfuncs.RotatePoint(pM2Spiegel, r5);
            u2Dfuncs.u2Dfuncs.RotatePoint(pM3, r5);
            u2Dfuncs.u2Dfuncs.RotatePoint(pM3Spiegel, r5);
            u2Dfuncs.u2Dfuncs.RotatePoint(pap1, r5);
            u2Dfuncs.u2Dfuncs.RotatePoint(pap1Spiegel, r5);
            u2Dfuncs.u2Dfuncs.RotatePoint(pap2, r5);
            u2Dfuncs.u2Dfuncs.RotatePoint(pap2Spiegel, r5);
            u2Dfuncs.u2Dfuncs.RotatePoint(pap3, r5);
            u2Dfuncs.u2Dfuncs.RotatePoint(pap3Spiegel, r5);
            u2Dfuncs.u2Dfuncs.RotatePoint(pap4, r5);
            u2Dfuncs.u2Dfuncs.RotatePoint(pap4Spiegel, r5);
            u2Dfuncs.u2Dfuncs.RotatePoint(pap5, r5);
            u2Dfuncs.u2Dfuncs.RotatePoint(pap5Spiegel, r5);
            u2Dfuncs.u2Dfuncs.RotatePoint(pap6, r5);
            u2Dfuncs.u2Dfuncs.RotatePoint(pap6Spiegel, r5);
            u2Dfuncs.u2Dfuncs.RotatePoint(pap7, r5);
            u2Dfuncs.u2Dfuncs.RotatePoint(pap7Spiegel, r5);
            u2Dfuncs.u2Dfuncs.RotatePoint(pap12, r5);
            u2Dfuncs.u2Dfuncs.RotatePoint(pap12Spiegel, r5);
            u2Dfuncs.u2Dfuncs.RotatePoint(pap13, r5);
            u2Dfuncs.u2Dfuncs.RotatePoint(pap13Spiegel, r5);
            u2Dfuncs.u2Dfuncs.RotatePoint(pap14, r5);
            u2Dfuncs.u2Dfuncs.RotatePoint(pap14Spiegel, r5);
            u2Dfuncs.u2Dfuncs.RotatePoint(pap15, r5);
            u2Dfuncs.u2Dfuncs.RotatePoint(pap15Spiegel, r5);
            u2Dfuncs.u2Dfuncs.RotatePoint(pap30, r5);
            u2Dfuncs.u2Dfuncs.RotatePoint(pap30Spiegel, r5);
            u2Dfuncs.u2Dfuncs.RotatePoint(pap31, r5);
            u2Dfuncs.u2Dfuncs.RotatePoint(pap31Spiegel, r5);
            u2Dfuncs.u2Dfuncs.RotatePoint(pap32, r5);
            u2Dfuncs.u2Dfuncs.RotatePoint(pap32Spiegel, r5);
            u2Dfuncs.u2Dfuncs.RotatePoint(pap33, r5);
            u2Dfuncs.u2Dfuncs.RotatePoint(pap33Spiegel, r5);
            u2Dfuncs.u2Dfuncs.RotatePoint(pap34, r5);
            u2Dfuncs.u2Dfuncs.RotatePoint(pap34Spiegel, r5);
            u2Dfuncs.u2Dfuncs.RotatePoint(pap35, r5);
            u2Dfuncs.u2Dfuncs.RotatePoint(pap35Spiegel, r5);
            u2Dfuncs.u2Dfuncs.RotatePoint(pap36, r5);
            u2Dfuncs.u2Dfuncs.RotatePoint(pap36Spiegel, r5);
            u2Dfuncs.u2Dfuncs.RotatePoint(pap37, r5);
            u2Dfuncs.u2Dfuncs.RotatePoint(pap37Spiegel, r5);
            u2Dfuncs.u2Dfuncs.RotatePoint(pap38, r5);
            u2Dfuncs.u2Dfuncs.RotatePoint(pap38Spiegel, r5);
            u2Dfuncs.u2Dfuncs.RotatePoint(pap39, r5);
            u2Dfuncs.u2Dfuncs.RotatePoint(pap39Spiegel, r5);
            u2Dfuncs.u2Dfuncs.RotatePoint(pap40, r5);
            u2Dfuncs.u2Dfuncs.RotatePoint(pap40Spiegel, r5);
            u2Dfuncs.u2Dfuncs.RotatePoint(pap41, r5);
            u2Dfuncs.u2Dfuncs.RotatePoint(pap41Spiegel, r5);
            u2Dfuncs.u2Dfuncs.RotatePoint(pap20, r5);
            u2Dfuncs.u2Dfuncs.RotatePoint(pap20Spiegel, r5);
            u2Dfuncs.u2Dfuncs.RotatePoint(pap21, r5);
            u2Dfuncs.u2Dfuncs.RotatePoint(pap21Spiegel, r5);
            u2Dfuncs.u2Dfuncs.RotatePoint(pap22, r5);
            u2Dfuncs.u2Dfuncs.RotatePoint(pap23, r5);

            // The L set is passed to RotatePoint with −90°, the R set with 90° and the O set with
            // 180°. Together with the originals, mgG4 therefore has slot copies at 0°, −90°, 90°
            // and 180°.
            rot = calcUnit.calcUnit.Rad(-90);

            u2Dfuncs.u2Dfuncs.RotatePoint(pap9L, rot);
            u2Dfuncs.u2Dfuncs.RotatePoint(pap10L, rot);
            u2Dfuncs.u2Dfuncs.RotatePoint(pap11L, rot);
            u2Dfuncs.u2Dfuncs.RotatePoint(pap9LSp, rot);
            u2Dfuncs.u2Dfuncs.RotatePoint(pap10LSp, rot);
            u2Dfuncs.u2Dfuncs.RotatePoint(pap11LSp, rot);

            rot = calcUnit.calcUnit.Rad(90);

            u2Dfuncs.u2Dfuncs.RotatePoint(pap9R, rot);
            u2Dfuncs.u2Dfuncs.RotatePoint(pap10R, rot);
            u2Dfuncs.u2Dfuncs.RotatePoint(pap11R, rot);
            u2Dfuncs.u2Dfuncs.RotatePoint(pap9RSp, rot);
            u2Dfuncs.u2Dfuncs.RotatePoint(pap10RSp, rot);
            u2Dfuncs.u2Dfuncs.RotatePoint(pap11RSp, rot);

            rot = calcUnit.calcUnit.Rad(180);

            u2Dfuncs.u2Dfuncs.RotatePoint(pap9O, rot);
            u2Dfuncs.u2Dfuncs.RotatePoint(pap10O, rot);
            u2Dfuncs.u2Dfuncs.RotatePoint(pap11O, rot);
            u2Dfuncs.u2Dfuncs.RotatePoint(pap9OS, rot);
            u2Dfuncs.u2Dfuncs.RotatePoint(pap10OS, rot);
            u2Dfuncs.u2Dfuncs.RotatePoint(pap11OS, rot);

            // Zeichnen der Kreisdarstellung

            AddArc(pM1, fDa / 2.0 + fS, r5 + Winkel1, r5 + System.Math.PI - Winkel1);
            // Together with the call above, these four arcs give the two radii Da/2 + S and Da/2
            // over [Winkel1, π − Winkel1] and [π + Winkel1, 2π − Winkel1], all shifted by r5. Gaps
            // of 2·Winkel1 remain around angles 0 and π.
            AddArc(pM1, fDa / 2.0, r5 + Winkel1, r5 + System.Math.PI - Winkel1);
            AddArc(pM1, fDa / 2.0 + fS, r5 + (System.Math.PI + Winkel1), r5 + (System.Math.PI * 2 - Winkel1));
            AddArc(pM1, fDa / 2.0, r5 + (System.Math.PI + Winkel1), r5 + (System.Math.PI * 2 - Winkel1));

            // Each R arc is paired with an R + S arc on the same center. The pM2 arcs run from
            // Winkel2 to 3π/2, their counterparts from 3π/2 to π − Winkel2; the pM3 arcs run from
            // π/2 to −Winkel2, their counterparts from −π + Winkel2 to π/2; every angle is shifted
            // by r5.
            AddArc(pM2, fR, r5 + Winkel2, r5 + System.Math.PI * 3 / 2);
            AddArc(pM2Spiegel, fR, r5 + System.Math.PI * 3 / 2, r5 + (System.Math.PI - Winkel2));

            AddArc(pM2, fR + fS, r5 + Winkel2, r5 + System.Math.PI * 3 / 2);
            AddArc(pM2Spiegel, fR + fS, r5 + System.Math.PI * 3 / 2, r5 + (System.Math.PI - Winkel2));

            AddArc(pM3, fR, r5 + System.Math.PI / 2, r5 - Winkel2);
            AddArc(pM3Spiegel, fR, r5 - System.Math.PI + Winkel2, r5 + System.Math.PI / 2);

            AddArc(pM3, fR + fS, r5 + System.Math.PI / 2, r5 - Winkel2);
            AddArc(pM3Spiegel, fR + fS, r5 - System.Math.PI + Winkel2, r5 + System.Math.PI / 2);

            // The blocks are drawn as open three-sided paths, 5–4–6–7 and 12–13–14–15, plus their
            // counterparts. No segment joins pap7 to pap5 or pap15 to pap12.
            AddLine(pap5, pap4);
            AddLine(pap4, pap6);
            AddLine(pap6, pap7);

            AddLine(pap5Spiegel, pap4Spiegel);
            AddLine(pap4Spiegel, pap6Spiegel);
            AddLine(pap6Spiegel, pap7Spiegel);

            AddLine(pap12, pap13);
            AddLine(pap13, pap14);
            AddLine(pap14, pap15);

            AddLine(pap12Spiegel, pap13Spiegel);
            AddLine(pap13Spiegel, pap14Spiegel);
            AddLine(pap14Spiegel, pap15Spiegel);

            // The contour is drawn in eight segments per side. It leaves out pap31–pap32,
            // pap33–pap34, pap37–pap38 and pap39–pap40, which before rotation are the spans that
            // share their y range with the lower and upper blocks.
            AddLine(pap30, pap31);
            AddLine(pap32, pap33);
            AddLine(pap34, pap35);
            AddLine(pap35, pap36);
            AddLine(pap36, pap37);
            AddLine(pap38, pap39);
            AddLine(pap40, pap41);
            AddLine(pap41, pap30);

            AddLine(pap30Spiegel, pap31Spiegel);
            AddLine(pap32Spiegel, pap33Spiegel);
            AddLine(pap34Spiegel, pap35Spiegel);
            AddLine(pap35Spiegel, pap36Spiegel);
            AddLine(pap36Spiegel, pap37Spiegel);
            AddLine(pap38Spiegel, pap39Spiegel);
            AddLine(pap40Spiegel, pap41Spiegel);
            AddLine(pap41Spiegel, pap30Spiegel);

            // GetPunktPolar gets pM1, the angle r5 + π + Winkel1 + 5° and the radius Da/2 + S, so
            // pointPlausible is measured 5° past the start of the second outer arc. Its x is
            // compared with pap11Spiegel.x to choose the slot branch.
            calcUnit.calcUnit.GetPunktPolar(pM1, r5 + System.Math.PI + Winkel1 + calcUnit.calcUnit.Rad(5), fDa / 2.0 + fS,
                                            ref pointPlausible);

            // The slot is drawn in one of three ways. If r5 is 0, or both pointPlausible.x and
            // pap41Spiegel.x are smaller than pap11Spiegel.x, it is drawn as computed; if
            // pointPlausible.x is at or above pap11Spiegel.x, pap11 is moved first; if
            // pap41Spiegel.x is greater, the slot is reshaped with pap42/pap43. When r5 ≠ 0 and
            // pap41Spiegel.x equals pap11Spiegel.x, no branch runs and no slot lines are drawn.
            if (r5 == 0 ||
                (r5 != 0 && pointPlausible.x < pap11Spiegel.x &&
                 pap41Spiegel.x < pap11Spiegel.x))
            {
                // The base slot is the open path 11–10–9–9s–10s–11s. Copies are added by variant:
                // L for mgG2A, mgG3 and mgG4, R for mgG3 and mgG4, O for mgG2P and mgG4. That
                // gives 1, 2, 2, 3 and 4 slot paths for mgNone, mgG2A, mgG2P, mgG3 and mgG4.
                AddLine(pap10, pap11);
                AddLine(pap10Spiegel, pap11Spiegel);
                AddLine(pap10, pap9);
                AddLine(pap9, pap9Spiegel);
                AddLine(pap9Spiegel, pap10Spiegel);

                if (fMultiGuideType == uIntTyp49_234.Variant.mgG2A ||
                    fMultiGuideType == uIntTyp49_234.Variant.mgG3 ||
                    fMultiGuideType == uIntTyp49_234.Variant.mgG4)
                {
                    // This condition matches the one that set r5, so within the branches the L
                    // copy is drawn exactly when r5 is 45°.
                    AddLine(pap11L, pap10L);
                    AddLine(pap10L, pap9L);
                    AddLine(pap9L, pap9LSp);
                    AddLine(pap9LSp, pap10LSp);
                    AddLine(pap10LSp, pap11LSp);
                }

                if (fMultiGuideType == uIntTyp49_234.Variant.mgG3 ||
                    fMultiGuideType == uIntTyp49_234.Variant.mgG4)
                {
                    AddLine(pap11R, pap10R);
                    AddLine(pap10R, pap9R);
                    AddLine(pap9R, pap9RSp);
                    AddLine(pap9RSp, pap10RSp);
                    AddLine(pap10RSp, pap11RSp);
                }

                // mgG2P has r5 = 0 yet draws the O copy, so its second slot is the 180° copy
                // rather than the −90° copy used by mgG2A.
                if (fMultiGuideType == uIntTyp49_234.Variant.mgG2P ||
                    fMultiGuideType == uIntTyp49_234.Variant.mgG4)
                {
                    AddLine(pap11O, pap10O);
                    AddLine(pap10O, pap9O);
                    AddLine(pap9O, pap9OS);
                    AddLine(pap9OS, pap10OS);
                    AddLine(pap10OS, pap11OS);
                }
            }
            else if (r5 != 0 &&
                     pointPlausible.x >= pap11Spiegel.x &&
                     pap41Spiegel.x < pap11Spiegel.x)
            {
                // pap11Spiegel is moved onto pointPlausible, and pap11 is set to the same point
                // with x negated. The L, R and O copies of pap11 are then rebuilt, because the
                // copies taken earlier still hold the old pap11.
                pap11Spiegel.x = pointPlausible.x;
                pap11Spiegel.y = pointPlausible.y;

                pap11.x = -pap11Spiegel.x;
                pap11.y = pap11Spiegel.y;

                // Only pap11 and its counterpart are copied again and turned here. The pap9 and
                // pap10 copies keep the values they received before the branch.
                rot = calcUnit.calcUnit.Rad(-90);

                pap11L.x = pap11.x;
                pap11L.y = pap11.y;
                pap11LSp.x = pap11Spiegel.x;
                pap11LSp.y = pap11Spiegel.y;

                u2Dfuncs.u2Dfuncs.RotatePoint(pap11L, rot);
                u2Dfuncs.u2Dfuncs.RotatePoint(pap11LSp, rot);

                rot = calcUnit.calcUnit.Rad(90);

                pap11R.x = pap11.x;
                pap11R.y = pap11.y;
                pap11RSp.x = pap11Spiegel.x;
                pap11RSp.y = pap11Spiegel.y;

                u2Dfuncs.u2Dfuncs.RotatePoint(pap11R, rot);
                u2Dfuncs.u2Dfuncs.RotatePoint(pap11RSp, rot);

                rot = calcUnit.calcUnit.Rad(180);

                pap11O.x = pap11.x;
                pap11O.y = pap11.y;
                pap11OS.x = pap11Spiegel.x;
                pap11OS.y = pap11Spiegel.y;

                u2Dfuncs.u2Dfuncs.RotatePoint(pap11O, rot);
                u2Dfuncs.u2Dfuncs.RotatePoint(pap11OS, rot);

                // Drawing follows the same pattern and variant conditions as the first branch, now
                // ending at the moved pap11 points.
                AddLine(pap10, pap11);
                AddLine(pap10Spiegel, pap11Spiegel);
                AddLine(pap10, pap9);
                AddLine(pap9, pap9Spiegel);
                AddLine(pap9Spiegel, pap10Spiegel);

                if (fMultiGuideType == uIntTyp49_234.Variant.mgG2A ||
                    fMultiGuideType == uIntTyp49_234.Variant.mgG3 ||
                    fMultiGuideType == uIntTyp49_234.Variant.mgG4)
                {
                    AddLine(pap11L, pap10L);
                    AddLine(pap10L, pap9L);
                    AddLine(pap9L, pap9LSp);
                    AddLine(pap9LSp, pap10LSp);
                    AddLine(pap10LSp, pap11LSp);
                }

                if (fMultiGuideType == uIntTyp49_234.Variant.mgG3 ||
                    fMultiGuideType == uIntTyp49_234.Variant.mgG4)
                {
                    AddLine(pap11R, pap10R);
                    AddLine(pap10R, pap9R);
                    AddLine(pap9R, pap9RSp);
                    AddLine(pap9RSp, pap10RSp);
                    AddLine(pap10RSp, pap11RSp);
                }

                if (fMultiGuideType == uIntTyp49_234.Variant.mgG2P ||
                    fMultiGuideType == uIntTyp49_234.Variant.mgG4)
                {
                    AddLine(pap11O, pap10O);
                    AddLine(pap10O, pap9O);
                    AddLine(pap9O, pap9OS);
                    AddLine(pap9OS, pap10OS);
                    AddLine(pap10OS, pap11OS);
                }
            }
            else if (r5 != 0 &&
                     pap41Spiegel.x > pap11Spiegel.x)
            {
                // pap42 sits halfway between pap41Spiegel.x and pap8.x (which is 0), at the height
                // of pap13Spiegel. pap43 shares pap42's x.
                pap42.x = (pap41Spiegel.x + pap8.x) / 2.0;
                pap42.y = pap13Spiegel.y;

                pap43.x = pap42.x;

                // da is the outer radius Da/2 + S, and db is the x distance of pap41Spiegel from
                // pap8.
                da = fDa / 2.0 + fS;

                db = pap41Spiegel.x - pap8.x;

                // This equals pM1.y − √(da² − db²). With da = 60 and db = 36, asin(0.6) has cosine
                // 0.8, so pap43.y = −48. If |db| exceeds da, Math.Asin returns NaN and pap43.y
                // becomes NaN.
                pap43.y = pM1.y - da * (System.Math.Cos(System.Math.Asin(db / da)));

                // Tan of Rad(45) is 1, so pap10Spiegel.y = pap42.y + (pap10Spiegel.x − pap42.x); a
                // horizontal distance of 15 raises it by 15. pap10 takes the same y, so both slot
                // sides end at one height.
                pap10Spiegel.y = pap42.y + (pap10Spiegel.x - pap42.x) * System.Math.Tan(calcUnit.calcUnit.Rad(45));
                pap10.y = pap10Spiegel.y;

                // The L copies are taken after pap10 has changed and are passed through
                // GetSpiegelYPunkt in place before turning. The R copies copy those processed L
                // values, while the O copies start from the unprocessed originals.
                pap43L.x = pap43.x;
                pap43L.y = pap43.y;
                pap42L.x = pap42.x;
                pap42L.y = pap42.y;
                pap10LSp.x = pap10Spiegel.x;
                pap10LSp.y = pap10Spiegel.y;
                pap9LSp.x = pap9Spiegel.x;
                pap9LSp.y = pap9Spiegel.y;
                pap9L.x = pap9.x;
                pap9L.y = pap9.y;
                pap10L.x = pap10.x;
                pap10L.y = pap10.y;
                pap11L.x = pap11.x;
                pap11L.y = pap11.y;

                calcUnit.calcUnit.GetSpiegelYPunkt(pMittelp, pap43L, ref pap43L);
                calcUnit.calcUnit.GetSpiegelYPunkt(pMittelp, pap42L, ref pap42L);
                calcUnit.calcUnit.GetSpiegelYPunkt(pMittelp, pap10LSp, ref pap10LSp);
                calcUnit.calcUnit.GetSpiegelYPunkt(pMittelp, pap9LSp, ref pap9LSp);
                calcUnit.calcUnit.GetSpiegelYPunkt(pMittelp, pap9L, ref pap9L);
                calcUnit.calcUnit.GetSpiegelYPunkt(pMittelp, pap10L, ref pap10L);
                calcUnit.calcUnit.GetSpiegelYPunkt(pMittelp, pap11L, ref pap11L);

                pap43R.x = pap43L.x;
                pap43R.y = pap43L.y;
                pap42R.x = pap42L.x;
                pap42R.y = pap42L.y;
                pap10RSp.x = pap10LSp.x;
                pap10RSp.y = pap10LSp.y;
                pap9RSp.x = pap9LSp.x;
                pap9RSp.y = pap9LSp.y;
                pap9R.x = pap9L.x;
                pap9R.y = pap9L.y;
                pap10R.x = pap10L.x;
                pap10R.y = pap10L.y;
                pap11R.x = pap11L.x;
                pap11R.y = pap11L.y;

                pap43O.x = pap43.x;
                pap43O.y = pap43.y;
                pap42O.x = pap42.x;
                pap42O.y = pap42.y;
                pap10OS.x = pap10Spiegel.x;
                pap10OS.y = pap10Spiegel.y;
                pap9OS.x = pap9Spiegel.x;
                pap9OS.y = pap9Spiegel.y;
                pap9O.x = pap9.x;
                pap9O.y = pap9.y;
                pap10O.x = pap10.x;
                pap10O.y = pap10.y;
                pap11O.x = pap11.x;
                pap11O.y = pap11.y;

                rot = calcUnit.calcUnit.Rad(-90);

                u2Dfuncs.u2Dfuncs.RotatePoint(pap9L, rot);
                u2Dfuncs.u2Dfuncs.RotatePoint(pap10L, rot);
                u2Dfuncs.u2Dfuncs.RotatePoint(pap11L, rot);
                u2Dfuncs.u2Dfuncs.RotatePoint(pap9LSp, rot);
                u2Dfuncs.u2Dfuncs.RotatePoint(pap10LSp, rot);
                u2Dfuncs.u2Dfuncs.RotatePoint(pap11LSp, rot);
                u2Dfuncs.u2Dfuncs.RotatePoint(pap42L, rot);
                u2Dfuncs.u2Dfuncs.RotatePoint(pap43L, rot);

                rot = calcUnit.calcUnit.Rad(90);

                u2Dfuncs.u2Dfuncs.RotatePoint(pap9R, rot);
                u2Dfuncs.u2Dfuncs.RotatePoint(pap10R, rot);
                u2Dfuncs.u2Dfuncs.RotatePoint(pap11R, rot);
                u2Dfuncs.u2Dfuncs.RotatePoint(pap9RSp, rot);
                u2Dfuncs.u2Dfuncs.RotatePoint(pap10RSp, rot);
                u2Dfuncs.u2Dfuncs.RotatePoint(pap11RSp, rot);
                u2Dfuncs.u2Dfuncs.RotatePoint(pap42R, rot);
                u2Dfuncs.u2Dfuncs.RotatePoint(pap43R, rot);

                rot = calcUnit.calcUnit.Rad(180);

                u2Dfuncs.u2Dfuncs.RotatePoint(pap9O, rot);
                u2Dfuncs.u2Dfuncs.RotatePoint(pap10O, rot);
                u2Dfuncs.u2Dfuncs.RotatePoint(pap11O, rot);
                u2Dfuncs.u2Dfuncs.RotatePoint(pap9OS, rot);
                u2Dfuncs.u2Dfuncs.RotatePoint(pap10OS, rot);
                u2Dfuncs.u2Dfuncs.RotatePoint(pap11OS, rot);
                u2Dfuncs.u2Dfuncs.RotatePoint(pap42O, rot);
                u2Dfuncs.u2Dfuncs.RotatePoint(pap43O, rot);

                // This branch draws one open path 43–42–10s–9s–9–10–11 per copy; pap11Spiegel is
                // not part of it. The same variant conditions as in the other branches choose the
                // L, R and O copies.
                AddLine(pap43, pap42);
                AddLine(pap42, pap10Spiegel);
                AddLine(pap10Spiegel, pap9Spiegel);
                AddLine(pap9Spiegel, pap9);
                AddLine(pap9, pap10);
                AddLine(pap10, pap11);

                if (fMultiGuideType == uIntTyp49_234.Variant.mgG2A ||
                    fMultiGuideType == uIntTyp49_234.Variant.mgG3 ||
                    fMultiGuideType == uIntTyp49_234.Variant.mgG4)
                {
                    AddLine(pap43L, pap42L);
                    AddLine(pap42L, pap10LSp);
                    AddLine(pap10LSp, pap9LSp);
                    AddLine(pap9LSp, pap9L);
                    AddLine(pap9L, pap10L);
                    AddLine(pap10L, pap11L);
                }

                if (fMultiGuideType == uIntTyp49_234.Variant.mgG3 ||
                    fMultiGuideType == uIntTyp49_234.Variant.mgG4)
                {
                    AddLine(pap43R, pap42R);
                    AddLine(pap42R, pap10RSp);
                    AddLine(pap10RSp, pap9RSp);
                    AddLine(pap9RSp, pap9R);
                    AddLine(pap9R, pap10R);
                    AddLine(pap10R, pap11R);
                }

                if (fMultiGuideType == uIntTyp49_234.Variant.mgG2P ||
                    fMultiGuideType == uIntTyp49_234.Variant.mgG4)
                {
                    AddLine(pap43O, pap42O);
                    AddLine(pap42O, pap10OS);
                    AddLine(pap10OS, pap9OS);
                    AddLine(pap9OS, pap9O);
                    AddLine(pap9O, pap10O);
                    AddLine(pap10O, pap11O);
                }
            }
            // The centerlines are drawn after all outlines under FOR_CENTERLINES: pap20–pap21 and
            // its counterpart, the horizontal through pM1, and the vertical at x = 0.
            SetLayerColorLineTyp(Draw2D.LineTypes.FOR_CENTERLINES);
            AddLine(pap20, pap21);
            AddLine(pap20Spiegel, pap21Spiegel);
            AddLine(pap22, pap23);
            AddLine(pap24, pap25);

            // Marks are added after drawing, so points moved inside a branch are labeled at their
            // final positions. The labels follow the variable names, with s for counterparts and
            // L, R or o for the copies; pap42, pap43 and their copies are not marked.
            AddMarkPoint(PunktB, pap1, "p1");
            AddMarkPoint(PunktB, pap2, "p2");
            AddMarkPoint(PunktB, pap3, "p3");
            AddMarkPoint(PunktB, pap4, "p4");
            AddMarkPoint(PunktB, pap5, "p5");
            AddMarkPoint(PunktB, pap6, "p6");
            AddMarkPoint(PunktB, pap7, "p7");
            AddMarkPoint(PunktB, pap8, "p8");
            AddMarkPoint(PunktB, pap9, "p9");
            AddMarkPoint(PunktB, pap10, "p10");
            AddMarkPoint(PunktB, pap11, "p11");
            AddMarkPoint(PunktB, pap12, "p12");
            AddMarkPoint(PunktB, pap13, "p13");
            AddMarkPoint(PunktB, pap14, "p14");
            AddMarkPoint(PunktB, pap15, "p15");
            AddMarkPoint(PunktB, pap20, "p20");
            AddMarkPoint(PunktB, pap21, "p21");
            AddMarkPoint(PunktB, pap22, "p22");
            AddMarkPoint(PunktB, pap23, "p23");
            AddMarkPoint(PunktB, pap24, "p24");
            AddMarkPoint(PunktB, pap25, "p25");
            AddMarkPoint(PunktB, pM1, "pM1");
            AddMarkPoint(PunktB, pM2, "pM2");
            AddMarkPoint(PunktB, pM3, "pM3");
            AddMarkPoint(PunktB, pap30, "p30");
            AddMarkPoint(PunktB, pap31, "p31");
            AddMarkPoint(PunktB, pap32, "p32");
            AddMarkPoint(PunktB, pap33, "p33");
            AddMarkPoint(PunktB, pap34, "p34");
            AddMarkPoint(PunktB, pap35, "p35");
            AddMarkPoint(PunktB, pap36, "p36");
            AddMarkPoint(PunktB, pap37, "p37");
            AddMarkPoint(PunktB, pap38, "p38");
            AddMarkPoint(PunktB, pap39, "p39");
            AddMarkPoint(PunktB, pap40, "p40");
            AddMarkPoint(PunktB, pap41, "p41");
            AddMarkPoint(PunktB, pap1Spiegel, "p1s");
            AddMarkPoint(PunktB, pap2Spiegel, "p2s");
            AddMarkPoint(PunktB, pap3Spiegel, "p3s");
            AddMarkPoint(PunktB, pap4Spiegel, "p4s");
            AddMarkPoint(PunktB, pap5Spiegel, "p5s");
            AddMarkPoint(PunktB, pap6Spiegel, "p6s");
            AddMarkPoint(PunktB, pap7Spiegel, "p7s");
            AddMarkPoint(PunktB, pap9Spiegel, "p9s");
            AddMarkPoint(PunktB, pap10Spiegel, "p10s");
            AddMarkPoint(PunktB, pap11Spiegel, "p11s");
            AddMarkPoint(PunktB, pap12Spiegel, "p12s");
            AddMarkPoint(PunktB, pap13Spiegel, "p13s");
            AddMarkPoint(PunktB, pap14Spiegel, "p14s");
            AddMarkPoint(PunktB, pap15Spiegel, "p15s");
            AddMarkPoint(PunktB, pap20Spiegel, "p20s");
            AddMarkPoint(PunktB, pap21Spiegel, "p21s");
            AddMarkPoint(PunktB, pM2Spiegel, "pM2s");
            AddMarkPoint(PunktB, pM3Spiegel, "pM3s");
            AddMarkPoint(PunktB, pap30Spiegel, "p30s");
            AddMarkPoint(PunktB, pap31Spiegel, "p31s");
            AddMarkPoint(PunktB, pap32Spiegel, "p32s");
            AddMarkPoint(PunktB, pap33Spiegel, "p33s");
            AddMarkPoint(PunktB, pap34Spiegel, "p34s");
            AddMarkPoint(PunktB, pap35Spiegel, "p35s");
            AddMarkPoint(PunktB, pap36Spiegel, "p36s");
            AddMarkPoint(PunktB, pap37Spiegel, "p37s");
            AddMarkPoint(PunktB, pap38Spiegel, "p38s");
            AddMarkPoint(PunktB, pap39Spiegel, "p39s");
            AddMarkPoint(PunktB, pap40Spiegel, "p40s");
            AddMarkPoint(PunktB, pap41Spiegel, "p41s");
            AddMarkPoint(PunktB, pap9L, "p9L");
            AddMarkPoint(PunktB, pap10L, "p10L");
            AddMarkPoint(PunktB, pap11L, "p11L");
            AddMarkPoint(PunktB, pap9LSp, "p9Ls");
            AddMarkPoint(PunktB, pap10LSp, "p10Ls");
            AddMarkPoint(PunktB, pap11LSp, "p11Ls");
            AddMarkPoint(PunktB, pap9R, "p9R");
            AddMarkPoint(PunktB, pap10R, "p10R");
            AddMarkPoint(PunktB, pap11R, "p11R");
            AddMarkPoint(PunktB, pap9RSp, "p9Rs");
            AddMarkPoint(PunktB, pap10RSp, "p10Rs");
            AddMarkPoint(PunktB, pap11RSp, "p11Rs");
            AddMarkPoint(PunktB, pap9O, "p9o");
            AddMarkPoint(PunktB, pap10O, "p10o");
            AddMarkPoint(PunktB, pap11O, "p11o");
            AddMarkPoint(PunktB, pap9OS, "p9os");
            AddMarkPoint(PunktB, pap10OS, "p10os");
            AddMarkPoint(PunktB, pap11OS, "p11os");
        }

        /// <summary>
        /// Generates the elements_ side view.
        /// </summary>
        protected void GenerateElements_SideView()
        {
            // mgNone, mgG2P and mgG2A always use the B_smaller_DA layout; mgG3 and mgG4 use it
            // only while B < Da + 2·S. With Da = 100 and S = 10 the limit is 120, so B = 110
            // selects B_smaller_DA and B = 120 or 130 selects B_greater_DA.
            if (fMultiGuideType == uIntTyp49_234.Variant.mgNone ||
                fMultiGuideType == uIntTyp49_234.Variant.mgG2P ||
                fMultiGuideType == uIntTyp49_234.Variant.mgG2A)
            {
                GenerateElements_SideView_B_smaller_DA();                
            }
            else if (fMultiGuideType == uIntTyp49_234.Variant.mgG3 ||
                     fMultiGuideType == uIntTyp49_234.Variant.mgG4)
            {
                if (fB < fDa + 2.0 * fS)
                {
                    GenerateElements_SideView_B_smaller_DA();
                }
                else
                {
                    // Only mgG3 and mgG4 reach this call, so in B_greater_DA the 45° block always
                    // runs, and its mgG2P-or-mgG4 test reduces to mgG4.
                    GenerateElements_SideView_B_greater_DA();
                }
            }
        }

        /// <summary>
        /// Generates the elements_ side view_ bigger_ scheibe.
        /// </summary>
        protected void GenerateElements_SideView_B_greater_DA()
        {
            // The preamble is the same as in the other drawing methods: fresh local points, a
            // helper part from the derived type number, and sa from the same two-line
            // construction. Only the point layout and drawing differ.
            uTypes.Point2D pMittelp = new uTypes.Point2D();
            uTypes.Point2D PunktB = new uTypes.Point2D();
            uTypes.Point2D pNull = new uTypes.Point2D();
            uTypes.Point2D pKreisM = new uTypes.Point2D();
            uTypes.Point2D paXrj = new uTypes.Point2D();
            uTypes.Point2D HilfsPunkt = new uTypes.Point2D();
            uTypes.Point2D trans = new uTypes.Point2D();

            uTypes.Point2D pap1 = new uTypes.Point2D();
            uTypes.Point2D pap2 = new uTypes.Point2D();
            uTypes.Point2D pap3 = new uTypes.Point2D();
            uTypes.Point2D pap4 = new uTypes.Point2D();
            uTypes.Point2D pap5 = new uTypes.Point2D();
            uTypes.Point2D pap6 = new uTypes.Point2D();
            uTypes.Point2D pap7 = new uTypes.Point2D();
            uTypes.Point2D pap8 = new uTypes.Point2D();
            uTypes.Point2D pap9 = new uTypes.Point2D();
            uTypes.Point2D pap10 = new uTypes.Point2D();
            uTypes.Point2D pap11 = new uTypes.Point2D();
            uTypes.Point2D pap12 = new uTypes.Point2D();
            uTypes.Point2D pap13 = new uTypes.Point2D();
            uTypes.Point2D pap14 = new uTypes.Point2D();
            uTypes.Point2D pap15 = new uTypes.Point2D();
            uTypes.Point2D pap16 = new uTypes.Point2D();
            uTypes.Point2D pap17 = new uTypes.Point2D();
            uTypes.Point2D pap18 = new uTypes.Point2D();
            uTypes.Point2D pap19 = new uTypes.Point2D();
            uTypes.Point2D pap20 = new uTypes.Point2D();
            uTypes.Point2D pap21 = new uTypes.Point2D();
            uTypes.Point2D pap22 = new uTypes.Point2D();
            uTypes.Point2D pap23 = new uTypes.Point2D();
            uTypes.Point2D pap24 = new uTypes.Point2D();
            uTypes.Point2D pap25 = new uTypes.Point2D();
            uTypes.Point2D pap26 = new uTypes.Point2D();
            uTypes.Point2D pap27 = new uTypes.Point2D();
            uTypes.Point2D pap28 = new uTypes.Point2D();
            uTypes.Point2D pap17Temp1 = new uTypes.Point2D();
            uTypes.Point2D pap17Temp2 = new uTypes.Point2D();
            uTypes.Point2D pap17TempM = new uTypes.Point2D();
            uTypes.Point2D pap19Temp1 = new uTypes.Point2D();
            uTypes.Point2D pap19Temp2 = new uTypes.Point2D();
            uTypes.Point2D pap19TempM = new uTypes.Point2D();
            uTypes.Point2D pap30 = new uTypes.Point2D();
            uTypes.Point2D pap31 = new uTypes.Point2D();
            uTypes.Point2D pap32 = new uTypes.Point2D();
            uTypes.Point2D pap33 = new uTypes.Point2D();
            uTypes.Point2D pap34 = new uTypes.Point2D();
            uTypes.Point2D pap35 = new uTypes.Point2D();
            uTypes.Point2D pap36 = new uTypes.Point2D();
            uTypes.Point2D pap37 = new uTypes.Point2D();
            uTypes.Point2D pap38 = new uTypes.Point2D();
            uTypes.Point2D pap39 = new uTypes.Point2D();
            uTypes.Point2D pap40 = new uTypes.Point2D();
            uTypes.Point2D pap41 = new uTypes.Point2D();
            uTypes.Point2D pap42 = new uTypes.Point2D();
            uTypes.Point2D pap43 = new uTypes.Point2D();
            uTypes.Point2D pap44 = new uTypes.Point2D();
            uTypes.Point2D pap45 = new uTypes.Point2D();
            uTypes.Point2D pap46 = new uTypes.Point2D();
            uTypes.Point2D pap47 = new uTypes.Point2D();
            uTypes.Point2D pap49 = new uTypes.Point2D();
            uTypes.Point2D pap50 = new uTypes.Point2D();
            uTypes.Point2D pap51 = new uTypes.Point2D();
            uTypes.Point2D pap52 = new uTypes.Point2D();
            uTypes.Point2D pap53 = new uTypes.Point2D();
            uTypes.Point2D pap54 = new uTypes.Point2D();

            uTypes.Point2D pap2Spiegel = new uTypes.Point2D();
            uTypes.Point2D pap3Spiegel = new uTypes.Point2D();
            uTypes.Point2D pap4Spiegel = new uTypes.Point2D();
            uTypes.Point2D pap5Spiegel = new uTypes.Point2D();
            uTypes.Point2D pap6Spiegel = new uTypes.Point2D();
            uTypes.Point2D pap7Spiegel = new uTypes.Point2D();
            uTypes.Point2D pap12Spiegel = new uTypes.Point2D();
            uTypes.Point2D pap13Spiegel = new uTypes.Point2D();
            uTypes.Point2D pap14Spiegel = new uTypes.Point2D();
            uTypes.Point2D pap15Spiegel = new uTypes.Point2D();
            uTypes.Point2D pap16Spiegel = new uTypes.Point2D();
            uTypes.Point2D pap17TempMSpiegel = new uTypes.Point2D();
            uTypes.Point2D pap17Temp1Spiegel = new uTypes.Point2D();
            uTypes.Point2D pap17Temp2Spiegel = new uTypes.Point2D();
            uTypes.Point2D pap18Spiegel = new uTypes.Point2D();
            uTypes.Point2D pap19TempMSpiegel = new uTypes.Point2D();
            uTypes.Point2D pap19Temp1Spiegel = new uTypes.Point2D();
            uTypes.Point2D pap19Temp2Spiegel = new uTypes.Point2D();
            uTypes.Point2D pap20Spiegel = new uTypes.Point2D();
            uTypes.Point2D pap25Spiegel = new uTypes.Point2D();
            uTypes.Point2D pap26Spiegel = new uTypes.Point2D();
            uTypes.Point2D pap30Spiegel = new uTypes.Point2D();
            uTypes.Point2D pap31Spiegel = new uTypes.Point2D();
            uTypes.Point2D pap41Spiegel = new uTypes.Point2D();
            uTypes.Point2D pEckeSpiegel = new uTypes.Point2D();

            double e;
            double sief;
            double sa;
            double sh;
            double sib;
            double sie2;
            double Winkel;
            double r;

            string typeN;
            uIntTyp42standard.ITyp42standard SR;

            pNull.x = 0;
            pNull.y = 0;

            // The helper number uses the same rule as the front view, for example "421219" for
            // fTypeNo "491234G3". fRs is overwritten with SR.R here as well.
            typeN = "42" + fTypeNo.Substring(2, 2) + "19";
            SR = (uIntTyp42standard.ITyp42standard)fPartFactory.CreatePart(new Draw2D.CreateParameter
            {
                TypeNo = typeN,
                View = Interface2D.Views.Front,
                Position = trans
            });

            sief = SR.F;
            sib = SR.E;
            sie2 = SR.C;
            fRs = SR.R;

            // sh = 0.75·F places the pap25–pap26 line above pap18; F = 40 gives sh = 30.
            sh = 0.75 * fF;

            // e takes the role that r has in the front view: the radius Da/2 + S used to place
            // paXrj.
            e = fDa / 2.0 + fS;

            pKreisM.x = 0;
            pKreisM.y = fE;

            paXrj.x = fC_alpha / 2;
            Winkel = System.Math.Acos((paXrj.x - pKreisM.x) / e);
            paXrj.y = pKreisM.y - e * System.Math.Sin(Winkel);

            pap1.x = fB / 2;
            pap1.y = 10;

            pap2.x = fB / 2;
            pap2.y = 20;

            // pap3 is assigned paXrj itself rather than its coordinates, then given new
            // coordinates further down. paXrj is not read again after sa is taken.
            pap3 = paXrj;
            pap4.x = pap3.x + 20 * calcUnit.calcUnit.Cos360(System.Math.PI * 3 / 2 - fAlpha_2);
            pap4.y = pap3.y + 20 * calcUnit.calcUnit.Sin360(System.Math.PI * 3 / 2 - fAlpha_2);

            // sa is the absolute y of the helper's result, as in the front view. Here it only
            // places pap27 and pap28 above pap18, and those two points are marked but not drawn.
            calcUnit.calcUnit.GetGeradenSchnittPkt4Pts(ref HilfsPunkt, pap1, pap2, pap3, pap4);
            sa = System.Math.Abs(HilfsPunkt.y);

            pMittelp.x = 0;
            pMittelp.y = fDa / 2.0 + fS;

            PunktB.x = pMittelp.x;
            PunktB.y = pMittelp.y - fE / 2.0;
            AddMarkPoint(PunktB, pMittelp, "pBasis");

            // pap1–pap2 spans width C ending at A/2 − T/2 + C/2, so its midpoint is A/2 − T/2. For
            // example, A = 200, T = 10 and C = 40 give pap1.x = 75 and pap2.x = 115.
            pap1.x = pMittelp.x + fA / 2.0 - fT / 2.0 - fC / 2.0;
            pap1.y = pMittelp.y;

            pap2.x = pap1.x + fC;
            pap2.y = pap1.y;

            // Since pMittelp.y = Da/2 + S, pap3.y works out to sief/2, pap5.y to sief/2 + S,
            // pap7.y to −sief/2 and pap13.y to −sief/2 − S. These are the unrotated block heights
            // of the front view.
            pap3.x = pap2.x;
            pap3.y = pap2.y - fS - fDa / 2.0 + sief / 2.0;

            pap4.x = pap1.x;
            pap4.y = pap3.y;

            pap5.x = pap3.x;
            pap5.y = pap3.y + fS;

            pap6.x = pap4.x;
            pap6.y = pap5.y;

            pap7.x = pap3.x;
            pap7.y = pap3.y - sief;

            // pap8.y = pMittelp.y − 2S − Da = −(Da/2 + S). pap9 and pap10 share that height at x =
            // A/2 and A/2 − T.
            pap8.x = pap7.x;
            pap8.y = pMittelp.y - fS - fDa - fS;

            pap9.x = pMittelp.x + fA / 2.0;
            pap9.y = pap8.y;

            pap10.x = pap9.x - fT;
            pap10.y = pap9.y;

            pap11.x = pap1.x;
            pap11.y = pap9.y;

            pap12.x = pap1.x;
            pap12.y = pap7.y;

            pap13.x = pap7.x;
            pap13.y = pap7.y - fS;

            pap14.x = pap12.x;
            pap14.y = pap13.y;

            // pap15 and pap16 mark y = −B/2 at those two x values.
            pap15.x = pap9.x;
            pap15.y = -fB / 2;

            pap16.x = pap10.x;
            pap16.y = pap15.y;

            // pap17 lies F below pap9. Both fillets share the center (A/2 − R − T, pap17.y + R +
            // T): the pap17Temp points give radius R + T and the pap19Temp points radius R, so the
            // two arcs stay T apart. A = 200, R = 5 and T = 10 put the center at x = 85.
            pap17.x = pap9.x;
            pap17.y = pap9.y - fF;

            //'-- Fuss unten--

            pap17Temp1.x = pap17.x - fR - fT;
            pap17Temp1.y = pap17.y;
            pap17Temp2.x = pap17.x;
            pap17Temp2.y = pap17.y + fR + fT;
            pap17TempM.x = pap17Temp1.x;
            pap17TempM.y = pap17Temp2.y;

            // pap18 and pap20 carry the outer and inner bottom heights to x = pMittelp.x, where
            // the bottom lines end.
            pap18.x = pMittelp.x;
            pap18.y = pap17.y;

            pap19.x = pap10.x;
            pap19.y = pap17.y + fT;
            pap19Temp1.x = pap19.x - fR;
            pap19Temp1.y = pap19.y;
            pap19Temp2.x = pap19.x;
            pap19Temp2.y = pap19.y + fR;
            pap19TempM.x = pap19Temp1.x;
            pap19TempM.y = pap19Temp2.y;

            pap20.x = pMittelp.x;
            pap20.y = pap19.y;

            // The d2 contour is centered on the middle of pap1–pap2 (pap1.x + C/2). It reaches d2
            // below pap14 and d2 above pap6.
            pap30.x = pap1.x + fC / 2.0 + fd2 / 2.0;
            pap30.y = pap14.y - fd2;

            pap31.x = pap30.x;
            pap31.y = pap14.y;

            pap32.x = pap31.x;
            pap32.y = pap12.y;

            pap33.x = pap32.x;
            pap33.y = pap4.y;

            pap34.x = pap33.x;
            pap34.y = pap6.y;

            pap35.x = pap34.x;
            pap35.y = pap34.y + fd2;

            pap36.x = pap35.x - fd2;
            pap36.y = pap35.y;

            pap37.x = pap36.x;
            pap37.y = pap34.y;

            pap38.x = pap37.x;
            pap38.y = pap33.y;

            pap39.x = pap38.x;
            pap39.y = pap32.y;

            pap40.x = pap39.x;
            pap40.y = pap31.y;

            pap41.x = pap40.x;
            pap41.y = pap30.y;

            // Through its only shown caller this block always runs here. pap49..pap54 repeat the
            // unrotated front-view pap4, pap6, pap13, pap14, pap30 and pap35; they are passed to
            // RotatePoint with 45°, and their y values are then copied onto the side-view points
            // so both views use the same heights.
            if (fMultiGuideType == uIntTyp49_234.Variant.mgG2A ||
               fMultiGuideType == uIntTyp49_234.Variant.mgG3 ||
               fMultiGuideType == uIntTyp49_234.Variant.mgG4)
            {
                r = calcUnit.calcUnit.Rad(45);

                //'Punkte der Rechtecken
                pap49.x = sib + sie2;
                pap49.y = sief / 2.0;

                pap50.x = pap49.x;
                pap50.y = pap49.y + fS;

                pap51.x = pap49.x;
                pap51.y = pap49.y - sief - fS;

                pap52.x = pap49.x;
                pap52.y = pap49.y - sief;

                pap53.x = pap49.x - sie2 + fd2 / 2.0;
                pap53.y = pap51.y - fd2;

                pap54.x = pap53.x;
                pap54.y = pap50.y + fd2;

                //'Punkte Rechtecke (Kreuzrechtecke) drehen
                u2Dfuncs.u2Dfuncs.RotatePoint(pap49, r);
                u2Dfuncs.u2Dfuncs.RotatePoint(pap50, r);
                u2Dfuncs.u2Dfuncs.RotatePoint(pap51, r);
                u2Dfuncs.u2Dfuncs.RotatePoint(pap52, r);
                u2Dfuncs.u2Dfuncs.RotatePoint(pap53, r);
                u2Dfuncs.u2Dfuncs.RotatePoint(pap54, r);

                //'Punkte der Rechtecke so legen, dass diese auf gleicher Hoehe liegen

                pap35.y = pap54.y;
                pap36.y = pap54.y;
                pap5.y = pap50.y;
                pap6.y = pap50.y;
                pap34.y = pap50.y;
                pap37.y = pap50.y;
                pap3.y = pap49.y;
                pap4.y = pap49.y;
                pap33.y = pap49.y;
                pap38.y = pap49.y;
                pap12.y = pap52.y;
                pap39.y = pap52.y;
                pap32.y = pap52.y;
                pap7.y = pap52.y;
                pap14.y = pap51.y;
                pap40.y = pap51.y;
                pap31.y = pap51.y;
                pap13.y = pap51.y;
                pap41.y = pap53.y;
                pap30.y = pap53.y;

                // The pap42..pap45 rectangle spans x = ±pap15.x (±A/2) and has height B starting
                // at pap42.y.
                pap42.x = -pap15.x;
                pap42.y = pap23.y - fB / 2.0;
                pap43.x = pap15.x;
                pap43.y = pap42.y;
                pap44.x = pap43.x;
                pap44.y = pap43.y + fB;
                pap45.x = pap42.x;
                pap45.y = pap44.y;
                pap46.x = pap4.x;
                pap46.y = pap44.y;
                pap47.x = pap12.x;
                pap47.y = pap42.y;
            }

            // These centerline and helper points read pap1.x before it is reassigned to pap9.x
            // below, so they stay tied to the original pap1–pap2 span.
            pap21.x = pap1.x + fC / 2;
            pap21.y = pap14.y - 20;

            pap22.x = pap21.x;
            pap22.y = pap6.y + 20;

            // pap23–pap24 is the horizontal centerline at pap12.y + sief/2. It reaches 20 beyond
            // ±(A/2 − T/2 + C/2).
            pap23.x = pMittelp.x - fA / 2.0 + fT / 2.0 - fC / 2.0 - 20;
            pap23.y = pap12.y + sief / 2.0;

            pap24.x = pMittelp.x + fA / 2.0 - fT / 2.0 + fC / 2.0 + 20;
            pap24.y = pap23.y;

            pap25.x = pMittelp.x;
            pap25.y = pap18.y + sh;

            pap26.x = pMittelp.x + fA / 2.0 - fT;
            pap26.y = pap25.y;

            pap27.x = pap10.x;
            pap27.y = pap18.y + sa;

            pap28.x = pap9.x;
            pap28.y = pap27.y;

            // From here pap1.x is A/2. The lines that follow, and the later assignments of pap1.x
            // to pap4, pap6, pap12, pap14, pap6Spiegel, pap36 and pap41, all use that value.
            pap1.x = pap9.x;

            SetLayerColorLineTyp(Draw2D.LineTypes.FOR_PARTLINES);

            // The rectangle is drawn as a closed loop of four lines. Every AddMirrorXLine call
            // below passes pMittelp.x, which is 0, as its last argument.
            AddLine(pap42, pap43);
            AddLine(pap43, pap44);
            AddLine(pap44, pap45);
            AddLine(pap45, pap42);

            AddMirrorXLine(pap1, pap2, pMittelp.x);
            AddMirrorXLine(pap2, pap8, pMittelp.x);
            AddMirrorXLine(pap8, pap9, pMittelp.x);

            // Counterparts here come from GetSpiegelXPunkt relative to pNull at (0, 0), not from
            // GetSpiegelYPunkt relative to pMittelp as in the front view.
            calcUnit.calcUnit.GetSpiegelXPunkt(pNull, pap2, ref pap2Spiegel);
            calcUnit.calcUnit.GetSpiegelXPunkt(pNull, pap3, ref pap3Spiegel);
            calcUnit.calcUnit.GetSpiegelXPunkt(pNull, pap4, ref pap4Spiegel);
            calcUnit.calcUnit.GetSpiegelXPunkt(pNull, pap5, ref pap5Spiegel);
            calcUnit.calcUnit.GetSpiegelXPunkt(pNull, pap6, ref pap6Spiegel);
            calcUnit.calcUnit.GetSpiegelXPunkt(pNull, pap7, ref pap7Spiegel);
            calcUnit.calcUnit.GetSpiegelXPunkt(pNull, pap12, ref pap12Spiegel);
            calcUnit.calcUnit.GetSpiegelXPunkt(pNull, pap13, ref pap13Spiegel);
            calcUnit.calcUnit.GetSpiegelXPunkt(pNull, pap14, ref pap14Spiegel);

            // pap4, pap6, pap12 and pap14 move to x = A/2 unless the variant is mgG3 and pap44.y
            // is smaller than that point's y. In that case the point keeps the x of the original
            // pap1.
            pap6Spiegel.x = pap1.x;
            if (fMultiGuideType != uIntTyp49_234.Variant.mgG3 ||
               !(pap44.y < pap4.y))
            {             
               pap4.x = pap1.x;
            }
            if (fMultiGuideType != uIntTyp49_234.Variant.mgG3 ||
               !(pap44.y < pap6.y))
            {
               pap6.x = pap1.x;
            }
            if (fMultiGuideType != uIntTyp49_234.Variant.mgG3 ||
               !(pap44.y < pap12.y))
            {            
               pap12.x = pap1.x;
            }
            if (fMultiGuideType != uIntTyp49_234.Variant.mgG3 ||
               !(pap44.y < pap14.y))
            {             
               pap14.x = pap1.x;
            }

            AddMirrorXLine(pap4, pap3, pMittelp.x);
            AddMirrorXLine(pap6, pap5, pMittelp.x);
            AddMirrorXLine(pap12, pap7, pMittelp.x);
            AddMirrorXLine(pap14, pap13, pMittelp.x);
            AddMirrorXLine(pap2, pap5, pMittelp.x);

            // For mgG3 with pap44.y < pap6.y, pap4.y is set to pap44.y after the pap4–pap3 line
            // has been drawn, and an extra line pap6–pap4 is added.
            if (fMultiGuideType == uIntTyp49_234.Variant.mgG3 &&
               pap44.y < pap6.y)
            {
               pap4.y = pap44.y;
               AddMirrorXLine(pap6, pap4, pMittelp.x);
            }

            AddMirrorXLine(pap6Spiegel, pap5Spiegel, pMittelp.x);
            AddMirrorXLine(pap5Spiegel, pap2Spiegel, pMittelp.x);

            // The foot is drawn as two edges: the outer one is pap15–pap17Temp2, pap17Temp1–pap18
            // and the R + T arc; the inner one is pap16–pap19Temp2, pap19Temp1–pap20 and the R
            // arc. The pap25–pap26 line at height sh follows.
            AddMirrorXLine(pap15, pap17Temp2, pMittelp.x);
            AddMirrorXLine(pap17Temp1, pap18, pMittelp.x);
            AddMirrorXArcCenter2Points(pap17TempM, pap17Temp1, pap17Temp2, pMittelp.x);
            AddMirrorXLine(pap16, pap19Temp2, pMittelp.x);
            AddMirrorXLine(pap19Temp1, pap20, pMittelp.x);
            AddMirrorXArcCenter2Points(pap19TempM, pap19Temp1, pap19Temp2, pMittelp.x);
            AddMirrorXLine(pap25, pap26, pMittelp.x);

            // mgG2P and mgG4 add a second foot built from the pNull counterparts of the same
            // points. The arc calls pass Temp2 before Temp1, the reverse of the order used for the
            // originals.
            if (fMultiGuideType == uIntTyp49_234.Variant.mgG2P ||
               fMultiGuideType == uIntTyp49_234.Variant.mgG4)
            {
                calcUnit.calcUnit.GetSpiegelXPunkt(pNull, pap15, ref pap15Spiegel);
                calcUnit.calcUnit.GetSpiegelXPunkt(pNull, pap16, ref pap16Spiegel);
                calcUnit.calcUnit.GetSpiegelXPunkt(pNull, pap17TempM, ref pap17TempMSpiegel);
                calcUnit.calcUnit.GetSpiegelXPunkt(pNull, pap17Temp1, ref pap17Temp1Spiegel);
                calcUnit.calcUnit.GetSpiegelXPunkt(pNull, pap17Temp2, ref pap17Temp2Spiegel);
                calcUnit.calcUnit.GetSpiegelXPunkt(pNull, pap18, ref pap18Spiegel);
                calcUnit.calcUnit.GetSpiegelXPunkt(pNull, pap19TempM, ref pap19TempMSpiegel);
                calcUnit.calcUnit.GetSpiegelXPunkt(pNull, pap19Temp1, ref pap19Temp1Spiegel);
                calcUnit.calcUnit.GetSpiegelXPunkt(pNull, pap19Temp2, ref pap19Temp2Spiegel);
                calcUnit.calcUnit.GetSpiegelXPunkt(pNull, pap20, ref pap20Spiegel);
                calcUnit.calcUnit.GetSpiegelXPunkt(pNull, pap25, ref pap25Spiegel);
                calcUnit.calcUnit.GetSpiegelXPunkt(pNull, pap26, ref pap26Spiegel);

                AddMirrorXLine(pap15Spiegel, pap17Temp2Spiegel, pMittelp.x);
                AddMirrorXLine(pap17Temp1Spiegel, pap18Spiegel, pMittelp.x);
                AddMirrorXArcCenter2Points(pap17TempMSpiegel, pap17Temp2Spiegel, pap17Temp1Spiegel, pMittelp.x);
                AddMirrorXLine(pap16Spiegel, pap19Temp2Spiegel, pMittelp.x);
                AddMirrorXLine(pap19Temp1Spiegel, pap20Spiegel, pMittelp.x);
                AddMirrorXArcCenter2Points(pap19TempMSpiegel, pap19Temp2Spiegel, pap19Temp1Spiegel, pMittelp.x);
                AddMirrorXLine(pap25Spiegel, pap26Spiegel, pMittelp.x);
            }

            // pap36 and pap41 move to x = A/2, and only five contour segments are drawn, closing
            // with 41–30. The counterpart side is built below as its own four-sided loop.
            pap36.x = pap1.x;
            pap41.x = pap1.x;

            AddMirrorXLine(pap30, pap31, pMittelp.x);
            AddMirrorXLine(pap32, pap33, pMittelp.x);
            AddMirrorXLine(pap34, pap35, pMittelp.x);
            AddMirrorXLine(pap35, pap36, pMittelp.x);
            AddMirrorXLine(pap41, pap30, pMittelp.x);

            // pap30Spiegel and pap41Spiegel go through GetSpiegelXPunkt twice, the second time
            // relative to pap31Spiegel and written back into the same variable. pEckeSpiegel then
            // closes the loop at (pap41Spiegel.x, pap31Spiegel.y).
            calcUnit.calcUnit.GetSpiegelXPunkt(pNull, pap31, ref pap31Spiegel);
            calcUnit.calcUnit.GetSpiegelXPunkt(pNull, pap30, ref pap30Spiegel);
            calcUnit.calcUnit.GetSpiegelXPunkt(pap31Spiegel, pap30Spiegel, ref pap30Spiegel);
            calcUnit.calcUnit.GetSpiegelXPunkt(pNull, pap41, ref pap41Spiegel);
            calcUnit.calcUnit.GetSpiegelXPunkt(pap31Spiegel, pap41Spiegel, ref pap41Spiegel);

            pEckeSpiegel.x = pap41Spiegel.x;
            pEckeSpiegel.y = pap31Spiegel.y;

            AddMirrorXLine(pap31Spiegel, pap30Spiegel, pMittelp.x);
            AddMirrorXLine(pap30Spiegel, pap41Spiegel, pMittelp.x);
            AddMirrorXLine(pap41Spiegel, pEckeSpiegel, pMittelp.x);
            AddMirrorXLine(pEckeSpiegel, pap31Spiegel, pMittelp.x);

            // Marks use the final coordinates, so pap1, pap4, pap6, pap12, pap14, pap36 and pap41
            // are labeled at their moved positions. pap42..pap54 and the counterparts are not
            // marked.
            AddMarkPoint(PunktB, pap1, "p1");
            AddMarkPoint(PunktB, pap2, "p2");
            AddMarkPoint(PunktB, pap3, "p3");
            AddMarkPoint(PunktB, pap4, "p4");
            AddMarkPoint(PunktB, pap5, "p5");
            AddMarkPoint(PunktB, pap6, "p6");
            AddMarkPoint(PunktB, pap7, "p7");
            AddMarkPoint(PunktB, pap8, "p8");
            AddMarkPoint(PunktB, pap9, "p9");
            AddMarkPoint(PunktB, pap10, "p10");
            AddMarkPoint(PunktB, pap11, "p11");
            AddMarkPoint(PunktB, pap12, "p12");
            AddMarkPoint(PunktB, pap13, "p13");
            AddMarkPoint(PunktB, pap14, "p14");
            AddMarkPoint(PunktB, pap15, "p15");
            AddMarkPoint(PunktB, pap16, "p16");
            AddMarkPoint(PunktB, pap17, "p17");
            AddMarkPoint(PunktB, pap18, "p18");
            AddMarkPoint(PunktB, pap19, "p19");
            AddMarkPoint(PunktB, pap20, "p20");
            AddMarkPoint(PunktB, pap21, "p21");
            AddMarkPoint(PunktB, pap22, "p22");
            AddMarkPoint(PunktB, pap23, "p23");
            AddMarkPoint(PunktB, pap24, "p24");
            AddMarkPoint(PunktB, pap25, "p25");
            AddMarkPoint(PunktB, pap26, "p26");
            AddMarkPoint(PunktB, pap27, "p27");
            AddMarkPoint(PunktB, pap28, "p28");
            AddMarkPoint(PunktB, pap17Temp1, "p17Temp1");
            AddMarkPoint(PunktB, pap17Temp2, "p17Temp2");
            AddMarkPoint(PunktB, pap17TempM, "p17TempM");
            AddMarkPoint(PunktB, pap19Temp1, "p19Temp1");
            AddMarkPoint(PunktB, pap19Temp2, "p19Temp2");
            AddMarkPoint(PunktB, pap19TempM, "p19TempM");
            AddMarkPoint(PunktB, pap30, "p30");
            AddMarkPoint(PunktB, pap31, "p31");
            AddMarkPoint(PunktB, pap32, "p32");
            AddMarkPoint(PunktB, pap33, "p33");
            AddMarkPoint(PunktB, pap34, "p34");
            AddMarkPoint(PunktB, pap35, "p35");
            AddMarkPoint(PunktB, pap36, "p36");
            AddMarkPoint(PunktB, pap37, "p37");
            AddMarkPoint(PunktB, pap38, "p38");
            AddMarkPoint(PunktB, pap39, "p39");
            AddMarkPoint(PunktB, pap40, "p40");
            AddMarkPoint(PunktB, pap41, "p41");
        }

        /// <summary>
        /// Generates the elements_ side view_ B_smaller_ scheibe.
        /// </summary>
        protected void GenerateElements_SideView_B_smaller_DA()
        {
            // The preamble matches B_greater_DA. The differences are the y of pap15 and pap16, the
            // mgG2A narrowing of the rectangle, and counterparts of pap1..pap6 taken with
            // GetSpiegelYPunkt around pMittelp.
            uTypes.Point2D pMittelp = new uTypes.Point2D();
            uTypes.Point2D PunktB = new uTypes.Point2D();
            uTypes.Point2D pNull = new uTypes.Point2D();
            uTypes.Point2D pKreisM = new uTypes.Point2D();
            uTypes.Point2D paXrj = new uTypes.Point2D();
            uTypes.Point2D HilfsPunkt = new uTypes.Point2D();
            uTypes.Point2D trans = new uTypes.Point2D();

            uTypes.Point2D pap1 = new uTypes.Point2D();
            uTypes.Point2D pap2 = new uTypes.Point2D();
            uTypes.Point2D pap3 = new uTypes.Point2D();
            uTypes.Point2D pap4 = new uTypes.Point2D();
            uTypes.Point2D pap5 = new uTypes.Point2D();
            uTypes.Point2D pap6 = new uTypes.Point2D();
            uTypes.Point2D pap7 = new uTypes.Point2D();
            uTypes.Point2D pap8 = new uTypes.Point2D();
            uTypes.Point2D pap9 = new uTypes.Point2D();
            uTypes.Point2D pap10 = new uTypes.Point2D();
            uTypes.Point2D pap11 = new uTypes.Point2D();
            uTypes.Point2D pap12 = new uTypes.Point2D();
            uTypes.Point2D pap13 = new uTypes.Point2D();
            uTypes.Point2D pap14 = new uTypes.Point2D();
            uTypes.Point2D pap15 = new uTypes.Point2D();
            uTypes.Point2D pap16 = new uTypes.Point2D();
            uTypes.Point2D pap17 = new uTypes.Point2D();
            uTypes.Point2D pap18 = new uTypes.Point2D();
            uTypes.Point2D pap19 = new uTypes.Point2D();
            uTypes.Point2D pap20 = new uTypes.Point2D();
            uTypes.Point2D pap21 = new uTypes.Point2D();
            uTypes.Point2D pap22 = new uTypes.Point2D();
            uTypes.Point2D pap23 = new uTypes.Point2D();
            uTypes.Point2D pap24 = new uTypes.Point2D();
            uTypes.Point2D pap25 = new uTypes.Point2D();
            uTypes.Point2D pap26 = new uTypes.Point2D();
            uTypes.Point2D pap27 = new uTypes.Point2D();
            uTypes.Point2D pap28 = new uTypes.Point2D();
            uTypes.Point2D pap17Temp1 = new uTypes.Point2D();
            uTypes.Point2D pap17Temp2 = new uTypes.Point2D();
            uTypes.Point2D pap17TempM = new uTypes.Point2D();
            uTypes.Point2D pap19Temp1 = new uTypes.Point2D();
            uTypes.Point2D pap19Temp2 = new uTypes.Point2D();
            uTypes.Point2D pap19TempM = new uTypes.Point2D();
            uTypes.Point2D pap30 = new uTypes.Point2D();
            uTypes.Point2D pap31 = new uTypes.Point2D();
            uTypes.Point2D pap32 = new uTypes.Point2D();
            uTypes.Point2D pap33 = new uTypes.Point2D();
            uTypes.Point2D pap34 = new uTypes.Point2D();
            uTypes.Point2D pap35 = new uTypes.Point2D();
            uTypes.Point2D pap36 = new uTypes.Point2D();
            uTypes.Point2D pap37 = new uTypes.Point2D();
            uTypes.Point2D pap38 = new uTypes.Point2D();
            uTypes.Point2D pap39 = new uTypes.Point2D();
            uTypes.Point2D pap40 = new uTypes.Point2D();
            uTypes.Point2D pap41 = new uTypes.Point2D();
            uTypes.Point2D pap42 = new uTypes.Point2D();
            uTypes.Point2D pap43 = new uTypes.Point2D();
            uTypes.Point2D pap44 = new uTypes.Point2D();
            uTypes.Point2D pap45 = new uTypes.Point2D();
            uTypes.Point2D pap46 = new uTypes.Point2D();
            uTypes.Point2D pap47 = new uTypes.Point2D();
            uTypes.Point2D pap49 = new uTypes.Point2D();
            uTypes.Point2D pap50 = new uTypes.Point2D();
            uTypes.Point2D pap51 = new uTypes.Point2D();
            uTypes.Point2D pap52 = new uTypes.Point2D();
            uTypes.Point2D pap53 = new uTypes.Point2D();
            uTypes.Point2D pap54 = new uTypes.Point2D();

            uTypes.Point2D pap1Spiegel = new uTypes.Point2D();
            uTypes.Point2D pap2Spiegel = new uTypes.Point2D();
            uTypes.Point2D pap3Spiegel = new uTypes.Point2D();
            uTypes.Point2D pap4Spiegel = new uTypes.Point2D();
            uTypes.Point2D pap5Spiegel = new uTypes.Point2D();
            uTypes.Point2D pap6Spiegel = new uTypes.Point2D();
            uTypes.Point2D pap9Spiegel = new uTypes.Point2D();
            uTypes.Point2D pap10Spiegel = new uTypes.Point2D();
            uTypes.Point2D pap15Spiegel = new uTypes.Point2D();
            uTypes.Point2D pap16Spiegel = new uTypes.Point2D();
            uTypes.Point2D pap17TempMSpiegel = new uTypes.Point2D();
            uTypes.Point2D pap17Temp1Spiegel = new uTypes.Point2D();
            uTypes.Point2D pap17Temp2Spiegel = new uTypes.Point2D();
            uTypes.Point2D pap18Spiegel = new uTypes.Point2D();
            uTypes.Point2D pap19TempMSpiegel = new uTypes.Point2D();
            uTypes.Point2D pap19Temp1Spiegel = new uTypes.Point2D();
            uTypes.Point2D pap19Temp2Spiegel = new uTypes.Point2D();
            uTypes.Point2D pap20Spiegel = new uTypes.Point2D();
            uTypes.Point2D pap25Spiegel = new uTypes.Point2D();
            uTypes.Point2D pap26Spiegel = new uTypes.Point2D();

            double e;
            double f;
            double sief;
            double sa;
            double sh;
            double sib;
            double sie2;
            double Winkel;
            double r;

            string typeN;
            uIntTyp42standard.ITyp42standard SR;

            // The helper number uses the same rule as the other views, and fRs is overwritten with
            // SR.R here too.
            typeN = "42" + fTypeNo.Substring(2  , 2) + "19";
            SR = (uIntTyp42standard.ITyp42standard)fPartFactory.CreatePart(new Draw2D.CreateParameter
                {
                    TypeNo = typeN,
                    View = Interface2D.Views.Front,
                    Position = trans
                });
            
            sief = SR.F;
            sib = SR.E;
            sie2 = SR.C;
            fRs = SR.R;

            sh = 0.75 * fF;
            e = fDa / 2.0 + fS;

            pKreisM.x = 0;
            pKreisM.y = fE;

            paXrj.x = fC_alpha / 2;
            Winkel = System.Math.Acos((paXrj.x - pKreisM.x) / e);
            paXrj.y = pKreisM.y - e * System.Math.Sin(Winkel);

            // f keeps paXrj.y, the circle point computed about (0, E). Only |f| is used, to set
            // pap15.y.
            f = paXrj.y;

            pap1.x = fB / 2;
            pap1.y = 10;

            pap2.x = fB / 2;
            pap2.y = 20;

            pap3 = paXrj;
            pap4.x = pap3.x + 20 * calcUnit.calcUnit.Cos360(System.Math.PI * 3 / 2 - fAlpha_2);
            pap4.y = pap3.y + 20 * calcUnit.calcUnit.Sin360(System.Math.PI * 3 / 2 - fAlpha_2);

            calcUnit.calcUnit.GetGeradenSchnittPkt4Pts(ref HilfsPunkt, pap1, pap2, pap3, pap4);
            sa = System.Math.Abs(HilfsPunkt.y);

            pMittelp.x = 0;
            pMittelp.y = fDa / 2.0 + fS;

            PunktB.x = pMittelp.x;
            PunktB.y = pMittelp.y - fE / 2.0;
            AddMarkPoint(PunktB, pMittelp, "pBasis");

            pap1.x = pMittelp.x + fA / 2 - fT / 2 - fC / 2;
            pap1.y = pMittelp.y;

            pap2.x = pap1.x + fC;
            pap2.y = pap1.y;

            pap3.x = pap2.x;
            pap3.y = pap2.y - fS - fDa / 2.0 + sief / 2.0;

            pap4.x = pap1.x;
            pap4.y = pap3.y;

            pap5.x = pap3.x;
            pap5.y = pap3.y + fS;

            pap6.x = pap4.x;
            pap6.y = pap5.y;

            pap7.x = pap3.x;
            pap7.y = pap3.y - sief;

            pap8.x = pap7.x;
            pap8.y = pMittelp.y - fS - fDa - fS;

            pap9.x = pMittelp.x + fA / 2.0;
            pap9.y = pap8.y;

            pap10.x = pap9.x - fT;
            pap10.y = pap9.y;

            pap11.x = pap1.x;
            pap11.y = pap9.y;

            pap12.x = pap1.x;
            pap12.y = pap7.y;

            pap13.x = pap7.x;
            pap13.y = pap7.y - fS;

            pap14.x = pap12.x;
            pap14.y = pap13.y;

            pap15.x = pap9.x;
            // Because pap7.y = −sief/2, this gives pap15.y = −|f|; E = 50 with paXrj.y = E − 48 =
            // 2 gives −2. B_greater_DA instead uses −B/2 here.
            pap15.y = pap7.y + sief / 2.0 - System.Math.Abs(f);

            pap16.x = pap10.x;
            pap16.y = pap15.y;

            pap17.x = pap9.x;
            pap17.y = pap9.y - fF;

            pap17Temp1.x = pap17.x - fR - fT;
            pap17Temp1.y = pap17.y;
            pap17Temp2.x = pap17.x;
            pap17Temp2.y = pap17.y + fR + fT;
            pap17TempM.x = pap17Temp1.x;
            pap17TempM.y = pap17Temp2.y;

            pap18.x = pMittelp.x;
            pap18.y = pap17.y;

            pap19.x = pap10.x;
            pap19.y = pap17.y + fT;
            pap19Temp1.x = pap19.x - fR;
            pap19Temp1.y = pap19.y;
            pap19Temp2.x = pap19.x;
            pap19Temp2.y = pap19.y + fR;
            pap19TempM.x = pap19Temp1.x;
            pap19TempM.y = pap19Temp2.y;

            pap20.x = pMittelp.x;
            pap20.y = pap19.y;

            pap30.x = pap1.x + fC / 2.0 + fd2 / 2.0;
            pap30.y = pap14.y - fd2;

            pap31.x = pap30.x;
            pap31.y = pap14.y;

            pap32.x = pap31.x;
            pap32.y = pap12.y;

            pap33.x = pap32.x;
            pap33.y = pap4.y;

            pap34.x = pap33.x;
            pap34.y = pap6.y;

            pap35.x = pap34.x;
            pap35.y = pap34.y + fd2;

            pap36.x = pap35.x - fd2;
            pap36.y = pap35.y;

            pap37.x = pap36.x;
            pap37.y = pap34.y;

            pap38.x = pap37.x;
            pap38.y = pap33.y;

            pap39.x = pap38.x;
            pap39.y = pap32.y;

            pap40.x = pap39.x;
            pap40.y = pap31.y;

            pap41.x = pap40.x;
            pap41.y = pap30.y;

            // mgG2A, mgG3 and mgG4 take the same 45° height matching as in B_greater_DA. mgNone
            // and mgG2P keep the unrotated heights computed above.
            if (fMultiGuideType == uIntTyp49_234.Variant.mgG2A ||
                fMultiGuideType == uIntTyp49_234.Variant.mgG3 ||
                fMultiGuideType == uIntTyp49_234.Variant.mgG4)
            {
               r = calcUnit.calcUnit.Rad(45);

               //'Punkte der Rechtecken
               pap49.x = sib + sie2;
               pap49.y = sief / 2.0;

               pap50.x = pap49.x;
               pap50.y = pap49.y + fS;

               pap51.x = pap49.x;
               pap51.y = pap49.y - sief - fS;

               pap52.x = pap49.x;
               pap52.y = pap49.y - sief;

               pap53.x = pap49.x - sie2 + fd2 / 2.0;
               pap53.y = pap51.y - fd2;

               pap54.x = pap53.x;
               pap54.y = pap50.y + fd2;

               //'Punkte Rechtecke (Kreuzrechtecke) drehen
               u2Dfuncs.u2Dfuncs.RotatePoint(pap49, r);
               u2Dfuncs.u2Dfuncs.RotatePoint(pap50, r);
               u2Dfuncs.u2Dfuncs.RotatePoint(pap51, r);
               u2Dfuncs.u2Dfuncs.RotatePoint(pap52, r);
               u2Dfuncs.u2Dfuncs.RotatePoint(pap53, r);
               u2Dfuncs.u2Dfuncs.RotatePoint(pap54, r);

               //'Punkte der Rechtecke so legen, dass diese auf gleicher Hoehe liegen

               pap35.y = pap54.y;
               pap36.y = pap54.y;
               pap5.y = pap50.y;
               pap6.y = pap50.y;
               pap34.y = pap50.y;
               pap37.y = pap50.y;

               pap3.y = pap49.y;
               pap4.y = pap49.y;
               pap33.y = pap49.y;
               pap38.y = pap49.y;

               pap12.y = pap52.y;
               pap39.y = pap52.y;
               pap32.y = pap52.y;
               pap7.y = pap52.y;

               pap14.y = pap51.y;
               pap40.y = pap51.y;
               pap31.y = pap51.y;
               pap13.y = pap51.y;
               pap41.y = pap53.y;
               pap30.y = pap53.y;

               pap42.x = -pap15.x;
               pap42.y = pap23.y - fB / 2.0;

               pap43.x = pap15.x;
               pap43.y = pap42.y;

               pap44.x = pap43.x;
               pap44.y = pap43.y + fB;

               pap45.x = pap42.x;
               pap45.y = pap44.y;

               pap46.x = pap4.x;
               pap46.y = pap44.y;

               pap47.x = pap12.x;
               pap47.y = pap42.y;

               // For mgG2A the rectangle is narrowed. When Da + 2S > B, both edges use ±pap4.x;
               // otherwise pap42–pap43 uses ±pap10.x, and pap44–pap45 uses ±pap9.x if pap6.y <
               // pap45.y and ±pap4.x if not. Da = 100, S = 10 and B = 110 give 120 > 110, which is
               // the first case.
               if (fMultiGuideType == uIntTyp49_234.Variant.mgG2A)
               {
                   if (fDa + 2.0 * fS > fB)
                   {
                       pap42.x = -pap4.x;
                       pap45.x = pap42.x;
                       pap43.x = pap4.x;
                       pap44.x = pap43.x;
                   }
                   else
                   {
                       pap42.x = -pap10.x;
                       pap43.x = pap10.x;
                       if (pap6.y < pap45.y)
                       {
                           pap45.x = -pap9.x;
                           pap44.x = pap9.x;
                       }
                       else
                       {
                           pap45.x = -pap4.x;
                           pap44.x = pap4.x;
                       }
                   }
               }
            }

            // This method never reassigns pap1.x, so these points and all the lines below use the
            // original pap1 value.
            pap21.x = pap1.x + fC / 2;
            pap21.y = pap14.y - 20;

            pap22.x = pap21.x;
            pap22.y = pap6.y + 20;

            pap23.x = pMittelp.x - fA / 2.0 + fT / 2.0 - fC / 2.0 - 20;
            pap23.y = pap12.y + sief / 2.0;

            pap24.x = pMittelp.x + fA / 2.0 - fT / 2.0 + fC / 2.0 + 20;
            pap24.y = pap23.y;

            pap25.x = pMittelp.x;
            pap25.y = pap18.y + sh;

            pap26.x = pMittelp.x + fA / 2.0 - fT;
            pap26.y = pap25.y;

            // pap27 and pap28 mark the height sa above pap18; they are marked only, never drawn.
            pap27.x = pap10.x;
            pap27.y = pap18.y + sa;

            pap28.x = pap9.x;
            pap28.y = pap27.y;

            // Counterparts of pap1..pap6 come from GetSpiegelYPunkt relative to pMittelp and are
            // drawn with plain AddLine. The remaining points are drawn through AddMirrorXLine with
            // pMittelp.x.
            calcUnit.calcUnit.GetSpiegelYPunkt(pMittelp, pap1, ref pap1Spiegel);
            calcUnit.calcUnit.GetSpiegelYPunkt(pMittelp, pap2, ref pap2Spiegel);
            calcUnit.calcUnit.GetSpiegelYPunkt(pMittelp, pap3, ref pap3Spiegel);
            calcUnit.calcUnit.GetSpiegelYPunkt(pMittelp, pap4, ref pap4Spiegel);
            calcUnit.calcUnit.GetSpiegelYPunkt(pMittelp, pap5, ref pap5Spiegel);
            calcUnit.calcUnit.GetSpiegelYPunkt(pMittelp, pap6, ref pap6Spiegel);

            SetLayerColorLineTyp(Draw2D.LineTypes.FOR_PARTLINES);

            // mgG3 and mgG4 draw the full rectangle, and mgG2A draws only its edges pap42–pap43
            // and pap44–pap45. mgNone and mgG2P draw none of it.
            if (fMultiGuideType == uIntTyp49_234.Variant.mgG3 ||
                fMultiGuideType == uIntTyp49_234.Variant.mgG4)
            {
                AddLine(pap42, pap43);
                AddLine(pap43, pap44);
                AddLine(pap44, pap45);
                AddLine(pap45, pap42);
            }
            if (fMultiGuideType == uIntTyp49_234.Variant.mgG2A)
            {
                AddLine(pap42, pap43);
                AddLine(pap44, pap45);
            }

            AddLine(pap1, pap2);
            AddLine(pap1Spiegel, pap2Spiegel);
            AddLine(pap2, pap3);
            AddLine(pap2Spiegel, pap3Spiegel);
            AddLine(pap3, pap4);
            AddLine(pap3Spiegel, pap4Spiegel);

            // For mgG3 and mgG4, the line from pap1 ends at pap46 (x = pap4.x, y = pap44.y) and
            // the line from pap11 ends at pap47 (x = pap12.x, y = pap42.y), both on rectangle
            // edges. The other variants run these lines to pap4 and pap12.
            if (fMultiGuideType == uIntTyp49_234.Variant.mgG3 ||
                fMultiGuideType == uIntTyp49_234.Variant.mgG4)
            {
                AddMirrorXLine(pap1, pap46, pMittelp.x);
            }
            else
            {
                AddMirrorXLine(pap1, pap4, pMittelp.x);
            }

            AddLine(pap5, pap6);
            AddLine(pap5Spiegel, pap6Spiegel);
            AddMirrorXLine(pap7, pap8, pMittelp.x);
            AddMirrorXLine(pap8, pap9, pMittelp.x);
            AddMirrorXLine(pap9, pap15, pMittelp.x);
            AddMirrorXLine(pap15, pap16, pMittelp.x);
            AddMirrorXLine(pap16, pap10, pMittelp.x);
            AddMirrorXLine(pap10, pap11, pMittelp.x);
            if (fMultiGuideType == uIntTyp49_234.Variant.mgG3 ||
                fMultiGuideType == uIntTyp49_234.Variant.mgG4)
            {
                AddMirrorXLine(pap11, pap47, pMittelp.x);
            }
            else
            {
                AddMirrorXLine(pap11, pap12, pMittelp.x);
            }
            AddMirrorXLine(pap12, pap7, pMittelp.x);
            AddMirrorXLine(pap14, pap13, pMittelp.x);
            AddMirrorXLine(pap9, pap17Temp2, pMittelp.x);
            AddMirrorXLine(pap17Temp1, pap18, pMittelp.x);
            AddMirrorXArcCenter2Points(pap17TempM, pap17Temp1, pap17Temp2, pMittelp.x);
            AddMirrorXLine(pap10, pap19Temp2, pMittelp.x);
            AddMirrorXLine(pap19Temp1, pap20, pMittelp.x);
            AddMirrorXArcCenter2Points(pap19TempM, pap19Temp1, pap19Temp2, pMittelp.x);
            AddMirrorXLine(pap25, pap26, pMittelp.x);
            AddMirrorXLine(pap30, pap31, pMittelp.x);
            AddMirrorXLine(pap32, pap33, pMittelp.x);
            AddMirrorXLine(pap34, pap35, pMittelp.x);
            AddMirrorXLine(pap35, pap36, pMittelp.x);
            AddMirrorXLine(pap36, pap37, pMittelp.x);
            AddMirrorXLine(pap38, pap39, pMittelp.x);
            AddMirrorXLine(pap40, pap41, pMittelp.x);
            AddMirrorXLine(pap41, pap30, pMittelp.x);
            // The variants that use the 45° heights add pap14–pap6 and pap13–pap5, joining the
            // lower and upper block heights taken from the turned points.
            if (fMultiGuideType == uIntTyp49_234.Variant.mgG2A ||
                fMultiGuideType == uIntTyp49_234.Variant.mgG3 ||
                fMultiGuideType == uIntTyp49_234.Variant.mgG4)
            {
                AddMirrorXLine(pap14, pap6, pMittelp.x);
                AddMirrorXLine(pap13, pap5, pMittelp.x);
            }

            // mgG2P and mgG4 add the pNull counterpart of the foot: the pap9 and pap10 edges, both
            // fillets and the sh line. As in B_greater_DA, the arc endpoints are passed in reverse
            // order; pNull is given (0, 0) here, before its first use.
            if (fMultiGuideType == uIntTyp49_234.Variant.mgG2P ||
                fMultiGuideType == uIntTyp49_234.Variant.mgG4)
            {
                pNull.x = 0;
                pNull.y = 0;

                calcUnit.calcUnit.GetSpiegelXPunkt(pNull, pap9, ref pap9Spiegel);
                calcUnit.calcUnit.GetSpiegelXPunkt(pNull, pap10, ref pap10Spiegel);
                calcUnit.calcUnit.GetSpiegelXPunkt(pNull, pap15, ref pap15Spiegel);
                calcUnit.calcUnit.GetSpiegelXPunkt(pNull, pap16, ref pap16Spiegel);
                calcUnit.calcUnit.GetSpiegelXPunkt(pNull, pap17TempM, ref pap17TempMSpiegel);
                calcUnit.calcUnit.GetSpiegelXPunkt(pNull, pap17Temp1, ref pap17Temp1Spiegel);
                calcUnit.calcUnit.GetSpiegelXPunkt(pNull, pap17Temp2, ref pap17Temp2Spiegel);
                calcUnit.calcUnit.GetSpiegelXPunkt(pNull, pap18, ref pap18Spiegel);
                calcUnit.calcUnit.GetSpiegelXPunkt(pNull, pap19TempM, ref pap19TempMSpiegel);
                calcUnit.calcUnit.GetSpiegelXPunkt(pNull, pap19Temp1, ref pap19Temp1Spiegel);
                calcUnit.calcUnit.GetSpiegelXPunkt(pNull, pap19Temp2, ref pap19Temp2Spiegel);
                calcUnit.calcUnit.GetSpiegelXPunkt(pNull, pap20, ref pap20Spiegel);
                calcUnit.calcUnit.GetSpiegelXPunkt(pNull, pap25, ref pap25Spiegel);
                calcUnit.calcUnit.GetSpiegelXPunkt(pNull, pap26, ref pap26Spiegel);

                AddMirrorXLine(pap9Spiegel, pap17Temp2Spiegel, pMittelp.x);
                AddMirrorXLine(pap17Temp1Spiegel, pap18Spiegel, pMittelp.x);
                AddMirrorXArcCenter2Points(pap17TempMSpiegel, pap17Temp2Spiegel, pap17Temp1Spiegel, pMittelp.x);
                AddMirrorXLine(pap10Spiegel, pap19Temp2Spiegel, pMittelp.x);
                AddMirrorXLine(pap19Temp1Spiegel, pap20Spiegel, pMittelp.x);
                AddMirrorXArcCenter2Points(pap19TempMSpiegel, pap19Temp2Spiegel, pap19Temp1Spiegel, pMittelp.x);
                AddMirrorXLine(pap25Spiegel, pap26Spiegel, pMittelp.x);
            }
            // Centerlines come last: pap21–pap22 is drawn through AddMirrorXLine and pap23–pap24
            // as a single line.
            SetLayerColorLineTyp(Draw2D.LineTypes.FOR_CENTERLINES);

            AddMirrorXLine(pap21, pap22, pMittelp.x);

            AddLine(pap23, pap24);
            // Marks use the final coordinates. pap1Spiegel..pap6Spiegel and pap42..pap54 are not
            // marked.
            AddMarkPoint(PunktB, pap1, "p1");
            AddMarkPoint(PunktB, pap2, "p2");
            AddMarkPoint(PunktB, pap3, "p3");
            AddMarkPoint(PunktB, pap4, "p4");
            AddMarkPoint(PunktB, pap5, "p5");
            AddMarkPoint(PunktB, pap6, "p6");
            AddMarkPoint(PunktB, pap7, "p7");
            AddMarkPoint(PunktB, pap8, "p8");
            AddMarkPoint(PunktB, pap9, "p9");
            AddMarkPoint(PunktB, pap10, "p10");
            AddMarkPoint(PunktB, pap11, "p11");
            AddMarkPoint(PunktB, pap12, "p12");
            AddMarkPoint(PunktB, pap13, "p13");
            AddMarkPoint(PunktB, pap14, "p14");
            AddMarkPoint(PunktB, pap15, "p15");
            AddMarkPoint(PunktB, pap16, "p16");
            AddMarkPoint(PunktB, pap17, "p17");
            AddMarkPoint(PunktB, pap18, "p18");
            AddMarkPoint(PunktB, pap19, "p19");
            AddMarkPoint(PunktB, pap20, "p20");
            AddMarkPoint(PunktB, pap21, "p21");
            AddMarkPoint(PunktB, pap22, "p22");
            AddMarkPoint(PunktB, pap23, "p23");
            AddMarkPoint(PunktB, pap24, "p24");
            AddMarkPoint(PunktB, pap25, "p25");
            AddMarkPoint(PunktB, pap26, "p26");
            AddMarkPoint(PunktB, pap27, "p27");
            AddMarkPoint(PunktB, pap28, "p28");
            AddMarkPoint(PunktB, pap17Temp1, "p17Temp1");
            AddMarkPoint(PunktB, pap17Temp2, "p17Temp2");
            AddMarkPoint(PunktB, pap17TempM, "p17TempM");
            AddMarkPoint(PunktB, pap19Temp1, "p19Temp1");
            AddMarkPoint(PunktB, pap19Temp2, "p19Temp2");
            AddMarkPoint(PunktB, pap19TempM, "p19TempM");
            AddMarkPoint(PunktB, pap30, "p30");
            AddMarkPoint(PunktB, pap31, "p31");
            AddMarkPoint(PunktB, pap32, "p32");
            AddMarkPoint(PunktB, pap33, "p33");
            AddMarkPoint(PunktB, pap34, "p34");
            AddMarkPoint(PunktB, pap35, "p35");
            AddMarkPoint(PunktB, pap36, "p36");
            AddMarkPoint(PunktB, pap37, "p37");
            AddMarkPoint(PunktB, pap38, "p38");
            AddMarkPoint(PunktB, pap39, "p39");
            AddMarkPoint(PunktB, pap40, "p40");
            AddMarkPoint(PunktB, pap41, "p41");
        }
        #endregion

        #region Nested Types

        /// <summary>
        /// Class Creator.
        /// </summary>
        public class Creator : Draw2D.PartCreatorBase, Draw2D.IPartCreatorFromType, Draw2D.IPartCreator
        {
            #region Public Methods

            /// <summary>
            /// Ises the responsible for.
            /// </summary>
            /// <param name="PartNo">The part no.</param>
            /// <returns><c>true</c> if the part number is handled by this creator, <c>false</c> otherwise.</returns>
            public override bool IsResponsibleFor(string PartNo)
            {
                // Part numbers shorter than six characters are rejected before any index is read,
                // which keeps PartNo[4] and PartNo[5] below in range. A null PartNo makes the
                // Length read throw NullReferenceException.
                if (PartNo.Length < 6)
                {
                    return false;
                }

                int val;

                // Only numbers starting with "49" can qualify. For those, characters 4 and 5 form
                // a two-digit value that must be greater than 12.
                if (PartNo.StartsWith("49"))
                {
                    string s;
                    // Any character at index 4 that sorts at or after '6', letters included, is
                    // lowered by 5 before parsing: "49xx73" becomes "23", giving 23, and "49xx60"
                    // becomes "10", giving 10. Otherwise the pair is parsed as it stands, so
                    // "49xx12" gives 12 (rejected) and "49xx13" gives 13 (accepted).
                    if ('6' <= PartNo[4])
                        s = ((char) (PartNo[4] - 5)).ToString() + PartNo[5];
                    else
                        s = PartNo.Substring(4, 2);
                    // Convert.ToInt32 throws FormatException when the two characters do not form a
                    // number, so such a part number throws instead of returning false.
                    val = Convert.ToInt32(s);
                    // The comparison is strict, so a value of exactly 12 is rejected.
                    return 12 < val;
                }

                return false;
            }

            /// <summary>
            /// Creates the specified part factory.
            /// </summary>
            /// <param name="PartFactory">The part factory.</param>
            /// <param name="Parameter">The parameter.</param>
            /// <returns>uPartInterfaces.IPart.</returns>
            #region IPartCreator

            public uPartInterfaces.IPart Create(Draw2D.IPartFactory PartFactory, Draw2D.ICreateParameter Parameter)
            {
                // Create checks the number again itself, so a caller that skips IsResponsibleFor
                // gets null rather than a part for a number it does not handle. Because the
                // constructor is private, this nested class is the only shown way to build a
                // TTyp49_234.
                if (!this.IsResponsibleFor(Parameter.TypeNo))
                {
                    return null;
                }

                // The new part receives the factory and parameter unchanged. Its dimension fields
                // are filled only when MapDimsToProperties runs.
                return new TTyp49_234(PartFactory, Parameter);
            }

            #endregion

            #endregion
        }

        #endregion
    }
}
