/*
 * Builds a 2D drawing of a second part type from a set of dimension values, either as a front view
 * or as a side view. The front view has angled edges, three rounded corners, a box and a stepped
 * bar with a cut end, all around y = -E. The side view has a rectangle and two circles. The nested
 * Creator checks the type number, and MapDimsToProperties fills fields from Dims that the
 * properties expose. GenerateElements reads those fields and adds mirrored lines, arcs, circles
 * and named mark points, so the mapping must run first.
 */
using System;
using Draw2D;
using uTypes;
using calcUnit;
using Interface2D;
using uIntTyp73_3;
namespace uTyp73_3
{
    /// <summary>
    /// fTypeNo and fE are not declared here; they come from uPart.TPart.
    /// </summary>
    public class TTyp73_3 : uPart.TPart,
                           uPartInterfaces.IPart, Draw2D.IDraw, Draw2D.IDebug, ITyp73_3
    {
        private int fForm;
        private double fA;
        private double fB;
        private double fC;
        private double fD1;
        private double fF;
        private double fG;
        private double fH;
        private double fK;
        private double fL;
        private double fM;
        private double fN;
        private double fR1;
        private double fR2;
        private double fphi1;
        private double fphi2;
        private double fphi3;
        private double fDSCH;
        private double fRSCH;
        private double fL_BOLZ;




        /// <summary>
        /// The constructor is private, so parts are built only through Creator.Create after its
        /// type number check.
        /// </summary>
        private TTyp73_3(Draw2D.IPartFactory PartFactory,
                   Draw2D.ICreateParameter Parameter)
            :
            base(PartFactory, Parameter)
        {
        }

        protected override string TableName { get { return "Typ733"; } }

        #region ITyp73_3 Members
        public int Form { get { return fForm; } }
        public double A { get { return fA; } }
        public double B { get { return fB; } }
        public double C { get { return fC; } }
        public double D1 { get { return fD1; } }
        public double F { get { return fF; } }
        public double G { get { return fG; } }
        public double H { get { return fH; } }
        public double K { get { return fK; } }
        public double L { get { return fL; } }
        public double M { get { return fM; } }
        public double N { get { return fN; } }
        public double R1 { get { return fR1; } }
        public double R2 { get { return fR2; } }
        public double phi1 { get { return fphi1; } }
        public double phi2 { get { return fphi2; } }
        public double phi3 { get { return fphi3; } }
        public double DSCH { get { return fDSCH; } }
        public double RSCH { get { return fRSCH; } }
        public double L_BOLZ { get { return fL_BOLZ; } }
        #endregion


        public class Creator : Draw2D.PartCreatorBase,
            Draw2D.IPartCreatorFromType
        {

            /// <summary>
            /// After the "73" check, PartNo needs at least four characters or indexing throws
            /// IndexOutOfRangeException. The third character is compared by char code, so any
            /// character at or above '2' passes, letters included. For example, "7320" and "7390"
            /// are accepted, "7310" and "7325" go to TTyp73_1's creator, and "7300" matches neither
            /// creator.
            /// </summary>
            public override bool IsResponsibleFor(string PartNo)
            {
                return PartNo.StartsWith("73") && 
                      (PartNo[2] >= '2'  && PartNo[3] == '0');
            }

            public uPartInterfaces.IPart Create(Draw2D.IPartFactory PartFactory,
                                  Draw2D.ICreateParameter Parameter)
            {
                // For a rejected type number, the result is null rather than an exception.
                if (!IsResponsibleFor(Parameter.TypeNo)) return null;
                return new TTyp73_3(PartFactory, Parameter);
            }
        }

        /// <summary>
        /// Each value is read from Dims by name. phi1, phi2 and phi3 are stored as read and are
        /// only passed through calcUnit.Tan360 later.
        /// </summary>
        protected override void MapDimsToProperties()
        {
            fTypeNo = Dims["Typ"].AsString;
            fE = Dims['E'].AsFloat;
            fForm = Dims["Form"].AsInteger;
            fA = Dims['A'].AsFloat;
            fB = Dims['B'].AsFloat;
            fC = Dims['C'].AsFloat;
            fD1 = Dims["D1"].AsFloat;
            fE = Dims['E'].AsFloat;
            fF = Dims['F'].AsFloat;
            fG = Dims['G'].AsFloat;
            fH = Dims['H'].AsFloat;
            fK = Dims['K'].AsFloat;
            fL = Dims['L'].AsFloat;
            fM = Dims['M'].AsFloat;
            fN = Dims['N'].AsFloat;
            fR1 = Dims["R1"].AsFloat;
            fR2 = Dims["R2"].AsFloat;
            fphi1 = Dims["phi1"].AsFloat;
            fphi2 = Dims["phi2"].AsFloat;
            fphi3 = Dims["phi3"].AsFloat;
            fDSCH = Dims["DSCH"].AsFloat;
            fRSCH = Dims["RSCH"].AsFloat;
            fL_BOLZ = Dims["L_BOLZ"].AsFloat;
        }

        protected override void GenerateElements()
        {
            // The base elements come first, and this part's elements are appended after them.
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
            Point2D p4a = new Point2D();
            Point2D p4b = new Point2D();
            Point2D p4m = new Point2D();
            Point2D p5a = new Point2D();
            Point2D p5b = new Point2D();
            Point2D p5m = new Point2D();
            Point2D p8a = new Point2D();
            Point2D p8b = new Point2D();
            Point2D p8m = new Point2D();
            Point2D p21 = new Point2D();
            Point2D p22 = new Point2D();
            Point2D p23 = new Point2D();
            Point2D p24 = new Point2D();
            Point2D p25 = new Point2D();
            Point2D p26 = new Point2D();
            Point2D p27 = new Point2D();
            Point2D p28 = new Point2D();
            Point2D p51 = new Point2D();
            Point2D p52 = new Point2D();
            Point2D p53 = new Point2D();
            Point2D p54 = new Point2D();
            Point2D p30 = new Point2D();
            Point2D p31 = new Point2D();
            Point2D p32 = new Point2D();
            Point2D p33 = new Point2D();
            Point2D p91 = new Point2D();
            Point2D p92 = new Point2D();
            Point2D p93 = new Point2D();
            Point2D p94 = new Point2D();
            Point2D p1s = new Point2D();
            Point2D p2s = new Point2D();
            Point2D p3s = new Point2D();
            Point2D p11s = new Point2D();
            Point2D p12s = new Point2D();
            Point2D p21s = new Point2D();
            Point2D p22s = new Point2D();
            Point2D pBolzCenter = new Point2D();
            Point2D p91s = new Point2D();
            Point2D p92s = new Point2D();
            Point2D p93s = new Point2D();
            Point2D pdummy = new Point2D();
            Point2D pMark = new Point2D();
            double dx;
            Point2D pMark2 = new Point2D();
            // pMark is the origin and the mirror axis for every mirrored call. "pBasis" is marked
            // before the view branch, so both views carry it.
            pMark.x = 0;
            pMark.y = 0;
            pMark2.x = 0;
            pMark2.y = 0;
            AddMarkPoint(pMark2, pMark, "pBasis");

            // dx scales with D1: D1 = 20 gives dx = 1, so the points p51 to p53 sit 1 unit in from
            // the corners at p24 and p25.
            dx = 0.05 * fD1;  //Berechnung Radien des Bolzenrandes

            if (viewMode == Views.Front)
            {
                p1.x = pMark.x + fA / 2.0;
                p1.y = pMark.y;
                p2.x = p1.x;
                p2.y = pMark.y - fH;
                p3.x = pMark.x + fC / 2.0;
                // p3 drops below p2 by the horizontal gap |A - C|/2 divided by Tan360(phi2). For
                // example, A = 60, C = 40, H = 10 and a Tan360 result of 1 give p3.y = -10 - 10 =
                // -20. A zero result makes the double division infinite instead of throwing.
                p3.y = p2.y - Math.Abs(p2.x - p3.x) / calcUnit.calcUnit.Tan360(fphi2);
                p4.x = p3.x;
                p4.y = p1.y - fL;
                p6.x = pMark.x + fF / 2.0;
                p6.y = pMark.y - fE;
                p5.y = p4.y;
                // p5 shares p4's depth L and lies right of p6 by the vertical gap |L - E| times
                // Tan360(phi1).
                p5.x = p6.x + Math.Abs(p6.y - p5.y) * calcUnit.calcUnit.Tan360(fphi1);
                p7.x = pMark.x + fG / 2.0;
                // p7 rises above p6 by |G - F|/2 divided by Tan360(phi3).
                p7.y = p6.y + Math.Abs(p7.x - p6.x) / calcUnit.calcUnit.Tan360(fphi3);
                p8.x = p7.x;
                p8.y = pMark.y - fK;
                p9.x = pMark.x;
                p9.y = p8.y;
                // Each call is given a corner point between its two neighbours, that corner again,
                // and a radius. It fills the a, b and m points, which the lines and
                // AddMirrorXArcCenter2Points calls below connect. pdummy only receives an output
                // here and is reused later as scratch. The third call passes p8b before p8a, so
                // p8a is the end joined to p7 and p8b is the end joined to p9.
                calcUnit.calcUnit.abrunden(p3, p4, p5, p4, fR1, ref pdummy, ref p4a, ref p4b, ref p4m);
                calcUnit.calcUnit.abrunden(p4, p5, p6, p5, fR1, ref pdummy, ref p5a, ref p5b, ref p5m);
                calcUnit.calcUnit.abrunden(p9, p8, p7, p8, fR2, ref pdummy, ref p8b, ref p8a, ref p8m);
                // p21, p22, p27 and p28 form a box DSCH wide, starting at x = C/2, and RSCH tall,
                // centered on y = -E. The bar p23 to p26 continues from the box's outer edge to
                // L_BOLZ/2 with height D1, also centered on -E.
                p21.x = p3.x;
                p21.y = p6.y + fRSCH / 2;
                p22.x = p21.x + fDSCH;
                p22.y = p21.y;
                p23.x = p22.x;
                p23.y = p6.y + fD1 / 2;
                p24.x = pMark.x + fL_BOLZ / 2;
                p24.y = p23.y;
                p25.x = p24.x;
                p25.y = p24.y - fD1;
                p26.x = p23.x;
                p26.y = p25.y;
                p27.x = p22.x;
                p27.y = p22.y - fRSCH;
                p28.x = p21.x;
                p28.y = p27.y;

                // p51 and p52 lie dx from the corner p24 along its two edges, p53 lies dx above
                // p25, and p54 lies under p51 at the bottom. The line from p51 to p54 marks where
                // the cut end begins.
                p51.x = p24.x - dx;
                p51.y = p24.y;
                p52.x = p24.x;
                p52.y = p24.y - dx;
                p53.x = p25.x;
                p53.y = p25.y + dx;
                p54.x = p51.x;
                p54.y = p26.y;


                // pdummy and p31 give a horizontal at p23's height, and with the p6–p7 edge they
                // are passed to GetGeradenSchnittPkt4Pts, which writes p30; p30 is then joined to
                // p31 on the axis. The same pattern at p26's height with the p5–p6 edge yields
                // p32, which is joined to p33.
                pdummy.x = p6.x;
                pdummy.y = p23.y;
                p31.x = pMark.x;
                p31.y = pdummy.y;
                calcUnit.calcUnit.GetGeradenSchnittPkt4Pts(ref p30, p6, p7, p31, pdummy);

                pdummy.x = p6.x;
                pdummy.y = p26.y;
                p33.x = pMark.x;
                p33.y = pdummy.y;
                calcUnit.calcUnit.GetGeradenSchnittPkt4Pts(ref p32, p5, p6, p33, pdummy);

                // The axis centerline runs from 20 above the origin to 20 below p4. The horizontal
                // centerline at y = -E runs from the axis to 20 beyond the bar end.
                p91.x = pMark.x;
                p91.y = pMark.y + 20;
                p92.x = p91.x;
                p92.y = p4.y - 20;
                p93.x = p24.x + 20;
                p93.y = pMark.y - fE;
                p94.x = pMark.x;
                p94.y = p93.y;

                SetLayerColorLineTyp(LineTypes.FOR_PARTLINES);
                AddMirrorXLine(pMark, p1, pMark.x);
                AddMirrorXLine(p1, p2, pMark.x);
                AddMirrorXLine(p2, p3, pMark.x);
                // Each rounded corner is drawn as a line to one of its ends, then the arc around
                // its m point, then the next line leaving from its other end.
                AddMirrorXLine(p3, p4a, pMark.x);
                AddMirrorXArcCenter2Points(p4m, p4b, p4a, pMark.x);
                AddMirrorXLine(p4b, p5a, pMark.x);
                AddMirrorXArcCenter2Points(p5m, p5b, p5a, pMark.x);
                AddMirrorXLine(p5b, p6, pMark.x);
                AddMirrorXLine(p6, p7, pMark.x);
                AddMirrorXLine(p7, p8a, pMark.x);
                AddMirrorXArcCenter2Points(p8m, p8a, p8b, pMark.x);
                AddMirrorXLine(p8b, p9, pMark.x);
                AddMirrorXLine(p21, p22, pMark.x);
                AddMirrorXLine(p22, p27, pMark.x);
                AddMirrorXLine(p27, p28, pMark.x);
                AddMirrorXLine(p23, p51, pMark.x);
                AddMirrorXLine(p51, p52, pMark.x);
                AddMirrorXLine(p52, p53, pMark.x);
                AddMirrorXLine(p53, p54, pMark.x);
                AddMirrorXLine(p54, p26, pMark.x);
                AddMirrorXLine(p51, p54, pMark.x);
                AddMirrorXLine(p30, p31, pMark.x);
                AddMirrorXLine(p32, p33, pMark.x);
                SetLayerColorLineTyp(LineTypes.FOR_CENTERLINES);
                AddLine(p91, p92);
                AddMirrorXLine(p93, p94, pMark.x);
                AddMarkPoint(pMark2, p1, "p1");
                AddMarkPoint(pMark2, p2, "p2");
                AddMarkPoint(pMark2, p3, "p3");
                AddMarkPoint(pMark2, p4, "p4");
                AddMarkPoint(pMark2, p5, "p5");
                AddMarkPoint(pMark2, p6, "p6");
                AddMarkPoint(pMark2, p7, "p7");
                AddMarkPoint(pMark2, p8, "p8");
                AddMarkPoint(pMark2, p9, "p9");
                AddMarkPoint(pMark2, p4a, "p4a");
                AddMarkPoint(pMark2, p4b, "p4b");
                AddMarkPoint(pMark2, p4m, "p4m");
                AddMarkPoint(pMark2, p5a, "p5a");
                AddMarkPoint(pMark2, p5b, "p5b");
                AddMarkPoint(pMark2, p5m, "p5m");
                AddMarkPoint(pMark2, p8a, "p8a");
                AddMarkPoint(pMark2, p8b, "p8b");
                AddMarkPoint(pMark2, p8m, "p8m");
                AddMarkPoint(pMark2, p21, "p21");
                AddMarkPoint(pMark2, p22, "p22");
                AddMarkPoint(pMark2, p23, "p23");
                AddMarkPoint(pMark2, p24, "p24");
                AddMarkPoint(pMark2, p25, "p25");
                AddMarkPoint(pMark2, p26, "p26");
                AddMarkPoint(pMark2, p27, "p27");
                AddMarkPoint(pMark2, p28, "p28");

                AddMarkPoint(pMark2, p51, "p51");
                AddMarkPoint(pMark2, p52, "p52");
                AddMarkPoint(pMark2, p53, "p53");
                AddMarkPoint(pMark2, p54, "p54");

                AddMarkPoint(pMark2, p30, "p30");
                AddMarkPoint(pMark2, p31, "p31");
                AddMarkPoint(pMark2, p32, "p32");
                AddMarkPoint(pMark2, p33, "p33");
                AddMarkPoint(pMark2, p91, "p91");
                AddMarkPoint(pMark2, p92, "p92");
                AddMarkPoint(pMark2, p93, "p93");
                AddMarkPoint(pMark2, p94, "p94");
                // pdummy is marked with its last value: p6.x at p26's height.
                AddMarkPoint(pMark2, pdummy, "pdummy");
            }
            else
            {
                // Every view other than Front takes this branch. It draws a rectangle of half
                // width B/2 and depth L, mirrored about the axis, with horizontal lines at depth K
                // and at p21s's depth; p11s sits 2 inside B/2.
                p1s.x = pMark.x + fB / 2.0;
                p1s.y = pMark.y;
                p2s.x = p1s.x;
                p2s.y = p1s.y - fL;
                p3s.x = pMark.x;
                p3s.y = p2s.y;
                p11s.x = p1s.x - 2;
                p11s.y = p1s.y - fK;
                p12s.x = pMark.x;
                p12s.y = p11s.y;
                p21s.x = p11s.x;
                // p21s.y repeats the front view's p3.y, -H - |A - C|/2 / Tan360(phi2), so this
                // line matches p3's height.
                p21s.y = pMark.y - fH - Math.Abs(fA / 2 - fC / 2) / calcUnit.calcUnit.Tan360(fphi2);
                p22s.x = pMark.x;
                p22s.y = p21s.y;
                // pBolzCenter at (0, -E) centers both circles. Their diameters are D1 and RSCH,
                // the same as the bar and box heights in the front view.
                pBolzCenter.x = pMark.x;
                pBolzCenter.y = pMark.y - fE;
                p91s.x = pMark.x;
                p91s.y = pMark.y + 20;
                p92s.x = p91s.x;
                p92s.y = p3s.y - 20;
                // p93s lies 20 beyond B/2 at the circles' height, and the mirrored line to
                // pBolzCenter spans the full horizontal centerline.
                p93s.x = p2s.x + 20;
                p93s.y = pBolzCenter.y;

                SetLayerColorLineTyp(LineTypes.FOR_PARTLINES);
                AddMirrorXLine(pMark, p1s, pMark.x);
                AddMirrorXLine(p1s, p2s, pMark.x);
                AddMirrorXLine(p2s, p3s, pMark.x);
                AddMirrorXLine(p11s, p12s, pMark.x);
                AddMirrorXLine(p21s, p22s, pMark.x);

                AddCircle(pBolzCenter, fD1 / 2);
                AddCircle(pBolzCenter, fRSCH / 2);
                SetLayerColorLineTyp(LineTypes.FOR_CENTERLINES);
                AddLine(p91s, p92s);
                AddMirrorXLine(p93s, pBolzCenter, pMark.x);

                AddMarkPoint(pMark2, p1s, "p1s");
                AddMarkPoint(pMark2, p2s, "p2s");
                AddMarkPoint(pMark2, p3s, "p3s");
                AddMarkPoint(pMark2, p11s, "p11s");
                AddMarkPoint(pMark2, p12s, "p12s");
                AddMarkPoint(pMark2, p21s, "p21s");
                AddMarkPoint(pMark2, p22s, "p22s");
                AddMarkPoint(pMark2, pBolzCenter, "pBolzCenter");
                AddMarkPoint(pMark2, p91s, "p91s");
                AddMarkPoint(pMark2, p92s, "p92s");
                AddMarkPoint(pMark2, p93s, "p93s");
            }
        }
    }
}
