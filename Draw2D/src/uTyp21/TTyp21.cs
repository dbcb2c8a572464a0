/*
 * Builds the 2D drawing of a part whose type number begins with "21", using a table of named
 * dimensions. The nested Creator checks the type number and constructs the part.
 * MapDimsToProperties copies the dimensions into fields, and GenerateElements turns them into
 * points, mirrored lines, arcs, mark points and centerlines, with a different contour when the
 * view is not Front. GenerateElements also gets a second part from the part factory by dimension
 * D2 and adds it as a drawn element. Dimension E can be changed at run time through BlockPos or
 * E_Dyn; both keep E equal to its base value plus the block offset, then regenerate the drawing.
 */
using System;
using Draw2D;
using calcUnit;
using uPartInterfaces;
using uIntTyp63;
using uIntTyp21;
using uPart;
using uTypes;
using Interface2D;

namespace uTyp21
{
    #region TTyp21

    /// <summary>
    /// Part that exposes its dimensions as read-only properties and lets the E dimension move
    /// through IPart_Dyn_E_Dim_BlockPos and IPart_Dyn_E_Dim.
    /// </summary>
    public class TTyp21 : TPart, IDraw, IPart, IDebug, ITyp21, IPart_Dyn_E_Dim_BlockPos, IPart_Dyn_E_Dim
    {
        #region Class Creator

        public class Creator : PartCreatorBase, IPartCreatorFromType
        {
            #region IPartCreatorAdv Members

            /// <summary>
            /// Matches by prefix only, so "2105" qualifies and "121" does not; a null PartNo throws
            /// on the StartsWith call.
            /// </summary>
            public override Boolean IsResponsibleFor(string PartNo)
            {
                return (PartNo.StartsWith("21"));
            }


            /// <summary>
            /// Returns null instead of a part when Parameter.TypeNo fails the prefix test.
            /// </summary>
            public IPart Create(IPartFactory PartFactory, ICreateParameter Parameter)
            {
                if (!IsResponsibleFor(Parameter.TypeNo))
                {
                    return null;
                }

                return new TTyp21(PartFactory, Parameter);
            }

            #endregion
        }

        #endregion

        /// <summary>
        /// Each field holds one entry of Dims, filled in MapDimsToProperties and read back through
        /// the property of the same name.
        /// </summary>
        private double fA;
        private double fC;
        private double fB;
        private double fDa;
        private double fDe;
        private double fD2;
        private double fF;
        private double fH;
        private double fK;
        private double fL1;
        private double fO;
        private double fR;
        private double fR1;
        private double fR3;
        private double fQ;
        private double fX;
        private double fGewicht;


        private TTyp21(IPartFactory PartFactory, ICreateParameter Parameter) : base(PartFactory, Parameter)
        {
        }



        protected override void MapDimsToProperties()
        {
            // Dims is indexed by both char and string keys; multi-letter keys such as "Da" or "L1"
            // can only use the string form.
            fTypeNo = Dims["Typ"].AsString;

            // fE_Block0 must be read before InternalSetBlockPos, which derives fE from it plus the
            // offset Parameter1.
            fE_Block0 = Dims['E'].AsFloat;
            InternalSetBlockPos(Parameter1);
            fA = Dims['A'].AsFloat;
            fC = Dims['C'].AsFloat;
            fB = Dims['B'].AsFloat;
            fDa = Dims["Da"].AsFloat;
            fDe = Dims["De"].AsFloat;
            fD2 = Dims["D2"].AsFloat;
            fF = Dims['F'].AsFloat;
            fH = Dims['H'].AsFloat;
            fK = Dims['K'].AsFloat;
            fL1 = Dims["L1"].AsFloat;
            fO = Dims['O'].AsFloat;
            fR = Dims['R'].AsFloat;
            fR1 = Dims["R1"].AsFloat;
            fR3 = Dims["R3"].AsFloat;
            fQ = Dims['Q'].AsFloat;
            fX = Dims['X'].AsFloat;
            fGewicht = Dims["Gewicht"].AsFloat;
        }

        protected override void GenerateElements()
        {
            base.GenerateElements();


            Point2D p, p1, p2, p3, p5, p6, p7, p9, p11, p12, p13, p14, p15, p16, p17, p18, p19, p20;
            Point2D pBasis, p50, p51, p52, p53, p54, p55;
            Point2D p61, p62, p63, p64, p65, p66, p67;
            Point2D p1Temp1, p1Temp2, p2Temp1, p2Temp2, cp1, cp2;
            p = new Point2D();
            p1 = new Point2D();
            p2 = new Point2D();
            p3 = new Point2D();
            p5 = new Point2D();
            p6 = new Point2D();
            p7 = new Point2D();
            p9 = new Point2D();
            p11 = new Point2D();
            p12 = new Point2D();
            p13 = new Point2D();
            p14 = new Point2D();
            p15 = new Point2D();
            p16 = new Point2D();
            p17 = new Point2D();
            p18 = new Point2D();
            p19 = new Point2D();
            p20 = new Point2D();
            p63 = new Point2D();
            p64 = new Point2D();
            p65 = new Point2D();
            p66 = new Point2D();
            p67 = new Point2D();
            pBasis = new Point2D();
            cp1 = new Point2D();
            cp2 = new Point2D();

            p.x = 0;
            p.y = 0;

            double fEB = fDe;

            p.x = 0;
            // The origin p sits at y = X − B, which makes p.y + B − X equal 0. For example, X =
            // 10, B = 50 and E = 20 give p.y = −40, the ticks p52/p53 at y = 0 and p54/p55 at y =
            // −20.
            p.y = X - B;

            // p1, p2 and p3 form the outer step: Da/2 right of the axis, then H lower in y. The
            // corners at p1 and p2 are later rounded with radius R3.
            p1.x = p.x + Da / 2;
            p1.y = p.y;

            p2.x = p1.x;
            p2.y = p.y - H;

            p3.x = p.x;
            p3.y = p2.y;


            // Simplifies to p5.y = −E − X; with the numbers above this is −30, which is 10 more
            // than p.y.
            p5.x = p.x;
            p5.y = p.y + B - X - E - X;

            p6.x = p.x + fEB / 2;
            p6.y = p5.y;

            p7.x = p6.x;
            p7.y = p5.y + F;


            p9.x = p.x + A / 2;
            p9.y = p3.y;

            // Places arc centre p14 exactly R left of the line x = A/2 and exactly R from p7,
            // since (p7.x − p14.x)² + Kt2² = Kt3² + Kt2² = R². Example: A = 100, De = 60, R = 30
            // give Kt3 = 10, Kt2 = √800 ≈ 28.28 and p14 = (20, p7.y + 28.28). If (A − De)/2 is
            // negative or exceeds 2R, the square root yields NaN.
            double Kt3 = R - (p9.x - p7.x);
            double Kt2 = System.Math.Sqrt((R * R) - Kt3 * Kt3);


            p14 = new Point2D();
            p14.x = p9.x - R;
            p14.y = p7.y + Kt2;

            p11.x = p9.x;
            p11.y = p5.y;

            // p11 starts at (A/2, p5.y) and is overwritten through ref by GetKreisTangente for
            // radius R about p14. Its resulting y also feeds p64 below.
            calcUnit.calcUnit.GetKreisTangente(R, p14, p11, p9, ref p11);

            p12.x = p.x;
            p12.y = p5.y + C;

            // p13 lies 3 left of p15, and p16 lies 3 higher in y than p12, so their corner is a
            // radius-3 arc centred at (p13.x, p16.y).
            p13.x = p.x + A / 2 - L1 - 3;
            p13.y = p12.y;

            p15.x = p.x + A / 2 - L1;
            p15.y = p3.y;

            p16.x = p15.x;
            p16.y = p12.y + 3;

            // p17–p20 are the corners of a rectangle O wide and K tall, with its first edge Q
            // lower in y than p. It is drawn only in the Front view.
            p17.x = p.x - O / 2;
            p17.y = p.y - Q;

            p18.x = p.x + O / 2;
            p18.y = p17.y;

            p19.x = p.x + O / 2;
            p19.y = p.y - Q - K;

            p20.x = p17.x;
            p20.y = p19.y;


            p61 = p5;
            p62 = p6;
            p63.x = p62.x;
            p63.y = p7.y;

            // Side-view contour: a stub of half-width L1/2, closed by a half circle of radius L1/2
            // centred on p67, which is L1/2 past p63 in y.
            p64.x = p61.x + L1 / 2;
            p64.y = p11.y;


            p65.x = p64.x;
            p65.y = p3.y;

            p66.x = p65.x;
            p66.y = p63.y + L1 / 2;

            p67.x = p61.x;
            p67.y = p66.y;

            // Only when p64 has a larger y than p3's line and that line is not lower than p67, p64
            // is replaced by the point GetGeradenSchnittPkt4Pts writes from p63, p64, p65 and p3.
            // p65 then takes that y.
            if (p64.y > p65.y && p65.y >= p67.y)
            {
                calcUnit.calcUnit.GetGeradenSchnittPkt4Pts(ref p64, p63, p64, p65, p3);
                p65.y = p64.y;
            }

            p50 = new Point2D();
            p50.x = p.x;
            // The vertical centerline runs from p.y + X + 20 to p5.y − 20; the two horizontal
            // ticks are 40 wide, centred on the axis.
            p50.y = p.y + X + 20;


            p51 = new Point2D();
            p51.x = p.x;
            p51.y = p.y + B - X - E - X - 20;

            p52 = new Point2D();
            p52.x = p.x - 20;
            p52.y = p.y + B - X;

            p53 = new Point2D();
            p53.x = p.x + 20;
            p53.y = p52.y;

            p54 = new Point2D();
            p54.x = p.x - 20;
            p54.y = p.y + B - X - E;

            p55 = new Point2D();
            p55.x = p.x + 20;
            p55.y = p54.y;


            // Each rounded corner is cut back by R3 along both edges and joined by an arc about
            // cp1 or cp2. For example, Da = 80 and R3 = 2 give p1Temp1.x = 38 and cp1 = (38, p1.y
            // − 2).
            p1Temp1 = new Point2D();
            p1Temp1.x = p1.x - R3;
            p1Temp1.y = p1.y;

            p1Temp2 = new Point2D();
            p1Temp2.x = p1.x;
            p1Temp2.y = p1.y - R3;

            p2Temp1 = new Point2D();
            p2Temp1.x = p2.x;
            p2Temp1.y = p2.y + R3;

            p2Temp2 = new Point2D();
            p2Temp2.x = p2.x - R3;
            p2Temp2.y = p2.y;

            SetLayerColorLineTyp(LineTypes.FOR_PARTLINES);
            // Every AddMirrorX call here and below receives p.x, which is 0, as its last argument.
            AddMirrorXLine(p, p1Temp1, p.x);
            AddMirrorXLine(p1Temp2, p2Temp1, p.x);
            AddMirrorXLine(p2Temp2, p3, p.x);

            cp1.x = p1Temp1.x;
            cp1.y = p1Temp2.y;
            AddMirrorXArcCenter2Points(cp1, p1Temp2, p1Temp1, p.x);

            cp2.x = p2Temp2.x;
            cp2.y = p2Temp1.y;
            AddMirrorXArcCenter2Points(cp2, p2Temp2, p2Temp1, p.x);

            pBasis.x = p.x;
            // pBasis lies E/2 lower in y than p. It is the reference passed to every AddMarkPoint
            // call except the one for the inserted part, which uses p1Temp1.
            pBasis.y = p.y - E / 2;


            /// MarkPoints

            AddMarkPoint(pBasis, p, "pBasis");
            AddMarkPoint(pBasis, p2, "p2");
            AddMarkPoint(pBasis, p3, "p3");
            AddMarkPoint(pBasis, p50, "p50");
            AddMarkPoint(pBasis, p51, "p51");
            AddMarkPoint(pBasis, p52, "p52");
            AddMarkPoint(pBasis, p53, "p53");
            AddMarkPoint(pBasis, p54, "p54");
            AddMarkPoint(pBasis, p55, "p55");
            AddMarkPoint(pBasis, cp1, "cp1");
            AddMarkPoint(pBasis, cp2, "cp2");
            AddMarkPoint(pBasis, p1Temp1, "p1Temp1");
            AddMarkPoint(pBasis, p1Temp2, "p1Temp2");
            AddMarkPoint(pBasis, p2Temp1, "p2Temp1");
            AddMarkPoint(pBasis, p2Temp2, "p2Temp2");

            /// Vollkontur

            SetLayerColorLineTyp(LineTypes.FOR_PARTLINES);

            if (viewMode == Interface2D.Views.Front)
            {
                AddMirrorXLine(p5, p6, p.x);
                AddMirrorXLine(p6, p7, p.x);
                // If centre p14 is not above p9 in y, the arc from p7 ends at tangent point p11
                // and a line closes to p9. Otherwise, p11 is moved onto p9's y on the circle, and
                // the arc alone closes the contour.
                if (p14.y <= p9.y)
                {
                    AddMirrorXArcCenter2Points(p14, p7, p11, p.x);
                    AddMirrorXLine(p9, p11, p.x);
                }
                else
                {
                    p11.y = p9.y;
                    // Worked example: R = 30 with p14 10 higher in y than p9 gives p11.x = p14.x +
                    // √800 ≈ p14.x + 28.28.
                    p11.x = p14.x + Math.Sqrt(Math.Pow(R, 2) - Math.Pow((p14.y - p9.y), 2));
                    AddMirrorXArcCenter2Points(p14, p7, p11, p.x);
                }

                // The notch at p12, which is C past p5, is drawn only while p12 has a lower y than
                // p3.
                if (p12.y < p3.y)
                {
                    AddMirrorXLine(p12, p13, p.x);

                    Point2D pTmp1 = new Point2D();
                    pTmp1.x = p13.x;
                    pTmp1.y = p16.y;
                    AddMarkPoint(pBasis, p16, "p14");
                    // If p16 would pass p3's y, it is clamped to that y and moved along the
                    // radius-3 circle. For example, pTmp1.y − p3.y = 1 gives p16.x = p13.x + √8 ≈
                    // p13.x + 2.83, and no line from p15 is drawn. When p16.y equals p3.y exactly,
                    // that line is also skipped.
                    if (p16.y > p3.y)
                    {
                        AddMarkPoint(pBasis, p16, "p14 old (p14.y > p3.y)");
                        p16.y = p3.y;
                        p16.x = p13.x + Math.Sqrt((Math.Pow(3, 2)) - (Math.Pow((pTmp1.y - p3.y), 2)));
                    }
                    else
                    {
                        SetLayerColorLineTyp(LineTypes.FOR_PARTLINES);
                        if (p16.y < p3.y)
                        {
                            AddMirrorXLine(p15, p16, p.x);
                        }
                    }
                    AddMirrorXArcCenter2Points(pTmp1, p13, p16, p.x);
                }
                SetLayerColorLineTyp(LineTypes.FOR_PARTLINES);


                AddMirrorXLine(p17, p18, p.x);
                AddMirrorXLine(p18, p19, p.x);
                AddMirrorXLine(p19, p20, p.x);
                AddMirrorXLine(p20, p17, p.x);

                // MarkPoints Rest
                AddMarkPoint(pBasis, p14, "pM1");
                AddMarkPoint(pBasis, p1, "p1");
                AddMarkPoint(pBasis, p5, "p5"); AddMarkPoint(pBasis, p6, "p6"); AddMarkPoint(pBasis, p7, "p7");
                AddMarkPoint(pBasis, p9, "p8");
                AddMarkPoint(pBasis, p11, "p9");
                AddMarkPoint(pBasis, p12, "p11"); AddMarkPoint(pBasis, p13, "p12"); AddMarkPoint(pBasis, p15, "p13");
                AddMarkPoint(pBasis, p17, "p15"); AddMarkPoint(pBasis, p18, "p16"); AddMarkPoint(pBasis, p19, "p17"); AddMarkPoint(pBasis, p20, "p18");

            }
            else
            {

                // Views other than Front replace the arc profile, notch and rectangle with the
                // L1-wide stub; no line joins p64 to p65.
                AddMirrorXLine(p61, p62, p.x);
                AddMirrorXLine(p62, p63, p.x);
                AddMirrorXLine(p63, p64, p.x);

                AddMirrorXLine(p65, p66, p.x);

                // Half circle about p67 from angle π to 0 with radius L1/2, spanning x = −L1/2 to
                // L1/2 at the height of p66.
                AddArc(p67, L1 / 2, Math.PI, 0);


                // Mark
                AddMarkPoint(pBasis, p61, "p61");
                AddMarkPoint(pBasis, p62, "p62");
                AddMarkPoint(pBasis, p63, "p63");
                AddMarkPoint(pBasis, p65, "p65"); AddMarkPoint(pBasis, p66, "p66"); AddMarkPoint(pBasis, p67, "p67");
            }


            // Eintyp63 einsetzen

            Point2D blkPos = new Point2D();
            ITyp63 EintypTmp;

            blkPos = new Point2D();

            // The factory result must be non-null and implement both ITyp63 and IDraw, or the
            // casts or the read of M throw. It is positioned on the axis at p.y + M.
            EintypTmp = (ITyp63)(fPartFactory.CreateNutByOD(fD2));

            blkPos.x = p.x;
            blkPos.y = p.y + EintypTmp.M;

            EintypTmp.Position = blkPos;
            // Added to fElements alongside this part's own lines and arcs.
            this.fElements.Add((IDraw)EintypTmp);

            AddMarkPoint(p1Temp1, blkPos, "pEinTyp63");

            // Centerlines are drawn last with their own line type and are not mirrored.
            SetLayerColorLineTyp(LineTypes.FOR_CENTERLINES);

            AddLine(p50, p51);
            AddLine(p52, p53);
            AddLine(p54, p55);
        }

        #region Properties
        /// <summary>
        /// There are no setters; in this class the values change only in MapDimsToProperties.
        /// </summary>
        public double A
        {
            get { return (fA); }
        }
        public double C
        {
            get { return (fC); }
        }
        public double B
        {
            get { return (fB); }
        }
        public double Da
        {
            get { return (fDa); }
        }
        public double De
        {
            get { return (fDe); }
        }
        public double D2
        {
            get { return (fD2); }
        }
        public double F
        {
            get { return (fF); }
        }
        public double H
        {
            get { return (fH); }
        }
        public double K
        {
            get { return (fK); }
        }
        public double L1
        {
            get { return (fL1); }
        }
        public double O
        {
            get { return (fO); }
        }
        public double R
        {
            get { return (fR); }
        }
        public double R1
        {
            get { return (fR1); }
        }
        public double R3
        {
            get { return (fR3); }
        }
        public double Q
        {
            get { return (fQ); }
        }
        public double X
        {
            get { return (fX); }
        }
        public double Gewicht
        {
            get { return (fGewicht); }
        }


        #endregion



        #region IPart_Dyn_E_Dim_BlockPos
        private double fBlockPos;

        /// <summary>
        /// Keeps fE = fE_Block0 + fBlockPos; for example, Block0 120 and value 15 give E = 135.
        /// Unlike the BlockPos setter, it does not call GenerateElements.
        /// </summary>
        private void InternalSetBlockPos(double value)
        {
            fBlockPos = value;
            this.fE = this.fE_Block0 + value;
        }

        public double BlockPos
        {
            get
            {
                return (this.fBlockPos);
            }
            // Setting the offset recomputes E and rebuilds the elements at once.
            set
            {
                InternalSetBlockPos(value);
                GenerateElements();
            }
        }
        #endregion IPart_Dyn_E_Dim_BlockPos

        #region IPart_Dyn_E_Dim
        public double E_Dyn
        {
            get
            {
                return this.E;
            }
            // Inverse of BlockPos: with fE_Block0 = 120, setting 150 stores BlockPos 30. A value
            // below fE_Block0 gives a negative offset.
            set
            {
                this.fE = value;
                this.fBlockPos = this.fE - this.fE_Block0;
                GenerateElements();
            }
        }
        #endregion IPart_Dyn_E_Dim

        
        #region fE_Block0 (Dynamisches Maß E)
        /// <summary>
        /// Einbaumaß 
        /// Block0: Die maßliche Grundposition, also der Minimalwert, den E einnehmen kann. Ausgehend von Block0 ergibt sich der tatsächliche Wert von E_Dyn.
        /// Block0 steht im Typendatensatz. 
        /// </summary>
        private double fE_Block0 = new double();
        #endregion fE_Block0 (Dynamisches Maß E)

    }
    #endregion
}
