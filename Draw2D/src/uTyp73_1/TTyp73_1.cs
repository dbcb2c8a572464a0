/*
 * Builds a 2D drawing of one part type from a set of dimension values, either as a front view or
 * as a side view. The nested Creator checks a type number and constructs the part.
 * MapDimsToProperties copies values from Dims into fields, which the read-only properties expose.
 * GenerateElements turns those fields into lines, arcs, circles, centerlines and named mark
 * points, so the mapping must already have run. Most outlines are computed only for the right
 * half, and each mirror call also draws the copy reflected about x = 0.
 */
using System;
using Draw2D;
using uTypes;
using calcUnit;
using Interface2D;
using uIntTyp73_1;
namespace uTyp73_1
{
    /// <summary>
    /// fTypeNo and fE are not declared in this class; they come from uPart.TPart and are filled
    /// here alongside this class's own fields.
    /// </summary>
    public class TTyp73_1 : uPart.TPart,
                           uPartInterfaces.IPart, Draw2D.IDraw, Draw2D.IDebug, ITyp73_1
    {
        /// <summary>
        /// These fields are set only in MapDimsToProperties, and GenerateElements uses them
        /// directly as coordinates and radii without scaling.
        /// </summary>
        private int fForm;
        private double fD1;
        private double fA;
        private double fC;
        private double fB;
        private double fF;
        private double fG;
        private double fH;
        private double fK;
        private double fL;
        private double fR1;
        private double fR2;
        private double fR3;
        private double falpha;
        private double fRx;
        private double fDsch;
        private double fRsch;



        /// <summary>
        /// The constructor is private, so instances come only through the nested Creator, which
        /// checks the type number first.
        /// </summary>
        private TTyp73_1(Draw2D.IPartFactory PartFactory,
                   Draw2D.ICreateParameter Parameter)
            :
            base(PartFactory, Parameter)
        {
        }

        protected override string TableName { get { return "Typ731"; } }

        #region ITyp73_1 Members
        public int Form { get { return fForm; } }
        public double D1 { get { return fD1; } }
        public double A { get { return fA; } }
        public double C { get { return fC; } }
        public double B { get { return fB; } }
        public double F { get { return fF; } }
        public double G { get { return fG; } }
        public double H { get { return fH; } }
        public double K { get { return fK; } }
        public double L { get { return fL; } }
        public double R1 { get { return fR1; } }
        public double R2 { get { return fR2; } }
        public double R3 { get { return fR3; } }
        public double alpha { get { return falpha; } }
        public double Rx { get { return fRx; } }
        public double Dsch { get { return fDsch; } }
        public double Rsch { get { return fRsch; } }
        #endregion


        public class Creator : Draw2D.PartCreatorBase,
            Draw2D.IPartCreatorFromType
        {

            /// <summary>
            /// Once the "73" check passes, PartNo needs at least four characters or indexing throws
            /// IndexOutOfRangeException, and a null PartNo fails at StartsWith. Because &amp;&amp;
            /// binds tighter than ||, this accepts any fourth character other than '0', plus the
            /// single case of third '1' with fourth '0'. For example, "7310" and "7325" are
            /// accepted, "7320" is rejected and is taken by TTyp73_3's creator, and "7300" matches
            /// neither creator.
            /// </summary>
            public override bool IsResponsibleFor(string PartNo)
            {
                return PartNo.StartsWith("73") && 
                      (PartNo[3] != '0' || PartNo[2] == '1' && PartNo[3] == '0');
            }

            public uPartInterfaces.IPart Create(Draw2D.IPartFactory PartFactory,
                                  Draw2D.ICreateParameter Parameter)
            {
                // For a type number this creator rejects, the result is null rather than an
                // exception.
                if (!IsResponsibleFor(Parameter.TypeNo)) return null;
                return new TTyp73_1(PartFactory, Parameter);
            }
        }

        /// <summary>
        /// Keys are spelled differently from the field names in places: "RX", "DSCH" and "RSCH"
        /// fill fRx, fDsch and fRsch.
        /// </summary>
        protected override void MapDimsToProperties()
        {
            fTypeNo = Dims["Typ"].AsString;
            fE = Dims['E'].AsFloat;
            fForm = Dims["Form"].AsInteger;
            fD1 = Dims["D1"].AsFloat;
            fA = Dims['A'].AsFloat;
            fE = Dims['E'].AsFloat;
            fC = Dims['C'].AsFloat;
            fB = Dims['B'].AsFloat;
            fF = Dims['F'].AsFloat;
            fG = Dims['G'].AsFloat;
            fH = Dims['H'].AsFloat;
            fK = Dims['K'].AsFloat;
            fL = Dims['L'].AsFloat;
            fR1 = Dims["R1"].AsFloat;
            fR2 = Dims["R2"].AsFloat;
            fR3 = Dims["R3"].AsFloat;
            falpha = Dims["alpha"].AsFloat;
            fRx = Dims["RX"].AsFloat;
            fDsch = Dims["DSCH"].AsFloat;
            fRsch = Dims["RSCH"].AsFloat;
        }

        protected override void GenerateElements()
        {
            // The base elements are generated first, and this part's elements are added after
            // them.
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
            Point2D p14 = new Point2D();
            Point2D p15 = new Point2D();
            Point2D p16 = new Point2D();
            Point2D p17 = new Point2D();
            Point2D p18 = new Point2D();
            Point2D p19 = new Point2D();
            Point2D p20 = new Point2D();
            Point2D p21 = new Point2D();
            Point2D p22 = new Point2D();
            Point2D p23 = new Point2D();
            Point2D p24 = new Point2D();
            Point2D p25 = new Point2D();
            Point2D p26 = new Point2D();
            Point2D p27 = new Point2D();
            Point2D pM3 = new Point2D();
            Point2D p29 = new Point2D();
            Point2D p30 = new Point2D();
            Point2D p31 = new Point2D();
            Point2D p4s = new Point2D();
            Point2D p5s = new Point2D();
            Point2D p90 = new Point2D();
            Point2D p92 = new Point2D();
            Point2D pMark = new Point2D();
            Point2D pDummy2 = new Point2D();
            Point2D p11_1 = new Point2D();
            Point2D pMark2 = new Point2D();
            Point2D pMark3 = new Point2D();
            Point2D pMark4 = new Point2D();
            Point2D pMark5 = new Point2D();
            // pRB is a fixed inset of 2 used for the inner step drawn between p19 and p24.
            double pr1, dA, pRB;
            Point2D pMark1 = new Point2D();
            pRB = 2;
            double dummy;
            // Every coordinate is measured from p1 at the origin, with the part lying at negative
            // y.
            p1.x = 0;
            p1.y = 0;
            if (viewMode == Views.Front)
            {
                p2.x = p1.x + fA / 2.0;
                p2.y = p1.y;
                p3.x = p2.x;
                p3.y = p1.y - fB;
                if (fR1 > 0.0)
                {
                    // When R1 > 0, the outline steps in by dA from A/2 to H/2 through an arc of
                    // radius R1 centered at p5, and dummy is chosen so that this circle passes
                    // through p3. For example, A = 40, H = 30 and R1 = 10 give dA = 5, sqrt(5 ×
                    // 15) ≈ 8.66 and dummy ≈ 1.34. That puts p5 5 right of p3 and 8.66 below it,
                    // exactly R1 away, and the arc's end at angle π is p4. If dA exceeds 2 × R1,
                    // Math.Sqrt gets a negative value and returns NaN.
                    dA = (fA - fH) / 2;
                    dummy = fR1 - Math.Sqrt(dA * (2 * fR1 - dA));
                    p4s.x = p3.x;
                    p4s.y = p3.y + dummy;
                    p4.x = p3.x - dA;
                    p4.y = p4s.y - fR1;
                    p5.x = p4.x + fR1;
                    p5.y = p4.y;
                    p5s.x = p5.x + fR1;
                    p5s.y = p5.y;
                }
                // p6 lies at x = H/2 and K/2 below depth E, and the side outline ends there.
                p6.x = p1.x + fH / 2.0;
                p6.y = p1.y - (fE + fK / 2);
                // p7 and p8 lie at x = F/2, D1/2 below and above y = -E, and the lines from the
                // axis points p26 and p25 run to them.
                p7.x = p1.x + fF / 2.0;
                p7.y = p1.y - fE - fD1 / 2;
                p8.x = p7.x;
                p8.y = p7.y + fD1;
                // p9 and p10 share depth C; p9 lies L inside H/2, and p10 lies on the axis.
                p9.x = p1.x + fH / 2.0 - fL;
                p9.y = p1.y - fC;
                p10.x = p1.x;
                p10.y = p1.y - fC;
                p11.x = p9.x;
                p11.y = p1.y - fE;

                // p12 is first set from p8, a fixed angle and length H/2, then refilled from p8,
                // that first value, p9 and p11. Afterwards p11 is replaced by p12, so p11's
                // earlier value at depth E serves only as input to that second call.
                calcUnit.calcUnit.GetPunktPolar(p8, 1.3090, fH / 2.0, ref p12);
                calcUnit.calcUnit.GetGeradenSchnittPkt4Pts(ref p12, p8, p12, p9, p11);
                p11 = p12;

                p13.x = p10.x;
                p13.y = p1.y - fB;
                p14.x = p13.x + fF / 2.0;
                p14.y = p13.y;
                // p15 to p18 form a box Dsch wide, starting at x = H/2, and Rsch tall, centered on
                // y = -E.
                p15.x = p1.x + fH / 2;
                p15.y = p1.y - fE + fRsch / 2;
                p16.x = p15.x + fDsch;
                p16.y = p15.y;
                p17.x = p16.x;
                p17.y = p16.y - fRsch;
                p18.x = p15.x;
                p18.y = p17.y;
                p19.x = p16.x;
                p19.y = p8.y;
                // p20.x works out to G/2: p19.x = H/2 + Dsch, and (G - H)/2 - Dsch is added. For
                // example, G = 50, H = 30 and Dsch = 4 give 19 + 6 = 25. p20 and p21 sit pRB
                // inside the D1 band, and p23 and p24 sit pRB left of G/2.
                p20.x = p19.x + ((fG - fH) / 2 - fDsch);
                p20.y = p19.y - pRB;
                p21.x = p20.x;
                p21.y = p7.y + pRB;
                p22.x = p19.x;
                p22.y = p7.y;
                p23.x = p20.x - pRB;
                p23.y = p19.y;
                p24.x = p23.x;
                p24.y = p22.y;
                p25.x = p1.x;
                p25.y = p8.y;
                p26.x = p1.x;
                p26.y = p7.y;
                // The vertical centerline on the axis reaches 20 above the origin and 20 below p6.
                p29.x = p1.x;
                p29.y = p1.y + 20;
                p30.x = p29.x;
                p30.y = p6.y - 20;

                // p90.y equals -E, because p7.y is -E - D1/2; this horizontal centerline runs from
                // the axis to 20 past p21.x, which is G/2.
                p90.x = p1.x;
                p90.y = p7.y + fD1 / 2;
                p92.x = p21.x + 20;
                p92.y = p90.y;

                SetLayerColorLineTyp(LineTypes.FOR_PARTLINES);
                AddMirrorXLine(p1, p2, p1.x);
                if (fR1 > 0.0)
                {
                    AddMirrorXLine(p2, p3, p1.x);
                    // pr1 is the angle from p5 to p3, so the arc runs from p3 round to p4 at angle
                    // π, joining the p2–p3 edge to the p4–p6 line.
                    pr1 = Math.Atan2(p3.y - p5.y, p3.x - p5.x);
                    AddMirrorXArc(p5, fR1, pr1, Math.PI, p1.x); //Zugkappe: Anfang am Übergang 
                    //zum Gehäuse (p3)
                    AddMirrorXLine(p4, p6, p1.x);
                }
                else AddMirrorXLine(p2, p6, p1.x);
                // pMark1 lies 5 left of p6 at the same height, and p31 is set from p7 with a fixed
                // angle and length 5. From these four points pDummy2 is filled, and it is then
                // joined to both p6 and p7.
                pMark1.x = p6.x - 5;
                pMark1.y = p6.y;
                calcUnit.calcUnit.GetPunktPolar(p7, 4.9742, 5.0, ref p31);
                calcUnit.calcUnit.GetGeradenSchnittPkt4Pts(ref pDummy2, p7, p31, p6, pMark1);

                AddMirrorXLine(p6, pDummy2, p1.x);
                AddMirrorXLine(p7, pDummy2, p1.x);
                AddMirrorXLine(p7, p8, p1.x);
                // p11_1 lies R3 left of p9, and pMark2 lies R3 below p9. The quarter arc of radius
                // R3 around pMark3, from angle 0 to π/2, starts at pMark2 and ends at p11_1,
                // rounding the corner at p9 between the line from p10 and the line from pMark2 to
                // p11.
                p11_1.x = p9.x - fR3;
                p11_1.y = p9.y;
                AddMirrorXLine(p10, p11_1, p1.x);
                pMark2.x = p9.x;
                pMark2.y = p9.y - fR3;
                AddMirrorXLine(pMark2, p11, p1.x);
                AddMirrorXLine(p8, p12, p1.x);
                pMark3.x = p11_1.x;
                pMark3.y = pMark2.y;
                AddMirrorXArc(pMark3, fR3, 0, Math.PI / 2.0, p1.x);
                // The second quarter arc repeats the first at depth B: its center lies R3 below
                // pMark5, so its π/2 end meets the line from p13 to pMark5.
                pMark4.x = p11_1.x;
                pMark4.y = p14.y - fR3;
                AddMirrorXArc(pMark4, fR3, 0, Math.PI / 2.0, p1.x);
                pMark5.x = p11_1.x;
                pMark5.y = p14.y;
                AddMirrorXLine(p13, pMark5, p1.x);
                AddMirrorXLine(p15, p16, p1.x);
                AddMirrorXLine(p16, p17, p1.x);
                AddMirrorXLine(p17, p18, p1.x);
                AddMirrorXLine(p19, p23, p1.x);
                AddMirrorXLine(p23, p24, p1.x);
                AddMirrorXLine(p24, p22, p1.x);
                AddMirrorXLine(p23, p20, p1.x);
                AddMirrorXLine(p20, p21, p1.x);
                AddMirrorXLine(p21, p24, p1.x);
                AddMirrorXLine(p25, p8, p1.x);
                AddMirrorXLine(p26, p7, p1.x);
                SetLayerColorLineTyp(LineTypes.FOR_CENTERLINES);
                AddLine(p29, p30);
                AddMirrorXLine(p90, p92, p1.x);
                pMark.x = 0;
                pMark.y = 0;
                // The mark labels do not follow the variable names (p2 is marked "p1", p6 is
                // marked "p8", p4 is marked "p4s"), so renaming a variable leaves its mark name
                // unchanged.
                AddMarkPoint(pMark, p1, "pBasis");
                AddMarkPoint(pMark, p2, "p1");
                AddMarkPoint(pMark, p3, "p2");
                AddMarkPoint(pMark, p6, "p8");
                AddMarkPoint(pMark, p7, "p9");
                AddMarkPoint(pMark, p8, "p10");
                AddMarkPoint(pMark, p9, "p11");
                AddMarkPoint(pMark, p10, "p12");
                AddMarkPoint(pMark, p11, "p13");
                AddMarkPoint(pMark, p12, "p14");
                AddMarkPoint(pMark, p13, "p15");
                AddMarkPoint(pMark, p14, "p16");
                AddMarkPoint(pMark, p15, "p17");
                AddMarkPoint(pMark, p16, "p18");
                AddMarkPoint(pMark, p17, "p19");
                AddMarkPoint(pMark, p18, "p20");
                AddMarkPoint(pMark, p19, "p21");
                AddMarkPoint(pMark, p20, "p22");
                AddMarkPoint(pMark, p21, "p23");
                AddMarkPoint(pMark, p22, "p24");
                AddMarkPoint(pMark, p23, "p25");
                AddMarkPoint(pMark, p24, "p26");
                AddMarkPoint(pMark, p25, "p29");
                AddMarkPoint(pMark, p26, "p30");
                AddMarkPoint(pMark, p31, "pDummy");
                AddMarkPoint(pMark, p4s, "p2s");
                AddMarkPoint(pMark, p4, "p4s");
                AddMarkPoint(pMark, p5, "p5s");
                AddMarkPoint(pMark, p5s, "p7s");
                AddMarkPoint(pMark, p1, "pBasis");
                AddMarkPoint(pMark, p29, "p90");
                AddMarkPoint(pMark, p30, "p91");
                AddMarkPoint(pMark, p90, "p92");
                AddMarkPoint(pMark, p92, "p93");

                AddMarkPoint(pMark, pDummy2, "pDummy2");
                AddMarkPoint(pMark, p11_1, "p11_1");
                AddMarkPoint(pMark, pMark2, "p11_2");
                AddMarkPoint(pMark, pMark5, "p16_1");
                AddMarkPoint(pMark, pMark3, "pM3");
                AddMarkPoint(pMark, pMark4, "pM4");


                AddMarkPoint(pMark, pMark1, "pDummy1");
            }
            else  //Seitenansicht: 
            {
                // Every view other than Front takes this branch, and the drawing uses K and R2 in
                // place of H and R1.
                p24.x = p1.x + fA / 2.0;
                p24.y = p1.y;               //obere Linie
                p25.x = p24.x;
                p25.y = p1.y - fC;
                // This uses the same circle-through-a-corner construction as the front view, now
                // through p25 with radius R2. p4.x works out to A/2 - (A - K)/2 = K/2 for any R2.
                // When R2 is 0 or less, dummy is 0 and a straight line from p25 to p4 replaces the
                // arc.
                dA = (fA - fK) / 2;
                dummy = fR2 > 0.0 ? fR2 - Math.Sqrt(dA * (2 * fR2 - dA)) : 0.0;  //Projektion auf senkrechte Linie durch p25
                p4s.x = p25.x;
                p4s.y = p25.y + dummy;
                p4.x = p25.x - dA;
                p4.y = p4s.y - fR2;
                p5.x = p4.x + fR2;
                p5.y = p4.y;
                p5s.x = p5.x + fR2;
                p5s.y = p5.y;
                // p26, p27 and pM3 all lie at y = -E; pM3.x = K/2 - K = -K/2, so p26 and pM3 are
                // each K/2 from p27, the center of the arc drawn between them.
                p26.x = p4.x;
                p26.y = p1.y - fE;
                p27.x = p1.x;
                p27.y = p26.y;
                pM3.x = p26.x - fK;
                pM3.y = p26.y;
                p6.x = p1.x;
                p6.y = p1.y - fB;
                p29.x = p1.x;
                p29.y = p1.y + 20;
                p30.x = p1.x;
                // p30 sits 20 below the lowest point of that arc at -E - K/2.
                p30.y = p27.y - fK / 2 - 20;
                // pMark1 lies 20 beyond pM3. Mirrored with p90 on the axis, this gives a
                // horizontal centerline at -E from -K/2 - 20 to K/2 + 20.
                pMark1.x = pM3.x - 20;
                pMark1.y = pM3.y;
                p90.x = p1.x;
                p90.y = pMark1.y;
                SetLayerColorLineTyp(LineTypes.FOR_PARTLINES);
                AddMirrorXLine(p1, p24, p1.x); //oben
                AddMirrorXLine(p25, p6, p1.x);//Mitte senkr.
                AddMirrorXLine(p24, p25, p1.x); //oben 2
                if (fR2 > 0.0)
                {
                    pr1 = Math.Atan2(p25.y - p5.y, p25.x - p5.x);
                    AddMirrorXArc(p5, fR2, pr1, Math.PI, p1.x);
                }
                else AddMirrorXLine(p25, p4, p1.x);
                AddMirrorXLine(p4, p26, p1.x);
                AddArcCenter2Points(p27, pM3, p26);
                AddCircle(p27, fD1 / 2);      //Bolzen
                AddCircle(p27, fRsch / 2);    //RSCH
                SetLayerColorLineTyp(LineTypes.FOR_CENTERLINES);
                AddLine(p29, p30);
                AddMirrorXLine(pMark1, p90, p1.x);
                pMark.x = 0;
                pMark.y = 0;
                AddMarkPoint(pMark, p1, "pBasis"); //p1
                AddMarkPoint(pMark, p24, "p51");//p24
                AddMarkPoint(pMark, p25, "p52"); //p25
                AddMarkPoint(pMark, p26, "p58"); //p26
                AddMarkPoint(pMark, p27, "p59"); //p27
                AddMarkPoint(pMark, pM3, "p60"); //pM3
                AddMarkPoint(pMark, p6, "p61"); //p6
                AddMarkPoint(pMark, p4s, "p2s"); //p4s
                AddMarkPoint(pMark, p4, "p4s"); //p4
                AddMarkPoint(pMark, p5, "p5s"); //p5
                AddMarkPoint(pMark, p5s, "p7s"); //p5s
                AddMarkPoint(pMark, p29, "p90"); //p29
                AddMarkPoint(pMark, p30, "p91"); //p30
                AddMarkPoint(pMark, pMark1, "p92"); //pMark1
                AddMarkPoint(pMark, p90, "p93"); //p90

            }
        }
    }
}
