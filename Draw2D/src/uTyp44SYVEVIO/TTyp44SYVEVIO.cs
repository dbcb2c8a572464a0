/*
 * Draws a table-driven part as 2D geometry in two views. MapDimsToProperties copies the named
 * dimensions of the current row in Dims into private fields, and the read-only properties pass
 * them on through ITyp44SYVEVIO. GenerateElements reads those fields, plus the inherited fE and
 * fTypeNo, to build points for either the side view or the other view. Those points become part
 * lines, arcs and center lines, and each point is also recorded as a mark. The nested Creator
 * decides from a type number whether this class handles the part, and then builds it.
 */
using System;
using System.Windows;
using Interface2D;
using Draw2D;
using uPartInterfaces;
using uPart;
using uTypes;
using calcUnit;
using uIntTyp44SYVEVIO;

namespace uTyp44SYVEVIO
{
    /// <summary>
    /// Part class for type numbers accepted by the nested Creator. Its geometry depends on the
    /// dimension fields, so they must be filled from Dims before GenerateElements runs.
    /// </summary>
    public class TTyp44SYVEVIO : TPart, IDraw, IDebug, ITyp44SYVEVIO
    {
        #region Properties
        /// <summary>
        /// Name of the dimension table this part reads its rows from. The base class uses it when
        /// it loads Dims.
        /// </summary>
        protected override String TableName
        {
            get
            {
                return "Typ442";
            }
        }
        #endregion

        #region Properties Interface ITyp44SYVEVIO
        /// <summary>
        /// Backing fields, one for each dimension column. The suffixes _1, _2, _4 and g follow the
        /// column names in the table as given. Every field stays 0.0 until MapDimsToProperties
        /// runs.
        /// </summary>
        double fDa, fA, fB, fC, fD, fD1, fD3, fF, fS;
        double fA_1, fB_1, fC_1, fD_1, fD3_1, fE_1, fF_1, fG_1, fH_1, fR_1, fAlp_1;
        double fA_2, fB_2, fC_2, fD_2, fE_2, fF_2, fG_2, fH_2, fK_2, fL_2, fM_2, fN_2, fR_2, fT_2;
        double fB_4, fT_4, fH1_4, fA_4, fL_4, fFg, fBg, fEg, fKAS1;

        /// <summary>
        /// Read-only views of the dimension fields. Each property reads its field, with no
        /// conversion or check, so it returns 0.0 before mapping.
        /// </summary>
        public double Da { get { return fDa; } }
        public double A { get { return fA; } }
        public double B { get { return fB; } }
        public double C { get { return fC; } }
        public double D { get { return fD; } }
        public double D1 { get { return fD1; } }
        public double D3 { get { return fD3; } }
        public double F { get { return fF; } }
        public double S { get { return fS; } }
        public double A_1 { get { return fA_1; } }
        public double B_1 { get { return fB_1; } }
        public double C_1 { get { return fC_1; } }
        public double D_1 { get { return fD_1; } }
        public double D3_1 { get { return fD3_1; } }
        public double E_1 { get { return fE_1; } }
        public double F_1 { get { return fF_1; } }
        public double G_1 { get { return fG_1; } }
        public double H_1 { get { return fH_1; } }
        public double R_1 { get { return fR_1; } }
        public double Alp_1 { get { return fAlp_1; } }
        public double A_2 { get { return fA_2; } }
        public double B_2 { get { return fB_2; } }
        public double C_2 { get { return fC_2; } }
        public double D_2 { get { return fD_2; } }
        public double E_2 { get { return fE_2; } }
        public double F_2 { get { return fF_2; } }
        public double G_2 { get { return fG_2; } }
        public double H_2 { get { return fH_2; } }
        public double K_2 { get { return fK_2; } }
        public double L_2 { get { return fL_2; } }
        public double M_2 { get { return fM_2; } }
        public double N_2 { get { return fN_2; } }
        public double R_2 { get { return fR_2; } }
        public double T_2 { get { return fT_2; } }
        public double B_4 { get { return fB_4; } }
        public double T_4 { get { return fT_4; } }
        public double H1_4 { get { return fH1_4; } }
        public double A_4 { get { return fA_4; } }
        public double L_4 { get { return fL_4; } }
        public double Fg { get { return fFg; } }
        public double Bg { get { return fBg; } }
        public double Eg { get { return fEg; } }
        public double KAS1 { get { return fKAS1; } }
        #endregion
        #region Constructor

        /// <summary>
        /// Private, so only the nested Creator can build an instance. A nested class can reach
        /// private members of the class that contains it.
        /// </summary>
        private TTyp44SYVEVIO(IPartFactory PartFactory, ICreateParameter Parameter)
            : base(PartFactory, Parameter)
        {
        }
        #endregion
        #region MapDimsToProperties
        /// <summary>
        /// Copies each dimension column of the current row into its field. Single-letter keys use
        /// the char indexer and longer keys use the string indexer. fTypeNo and fE live in the base
        /// class, and this part sets them here.
        /// </summary>
        protected override void MapDimsToProperties()
        {
            // The type number is read as text. Every other column is read as a float.
            fTypeNo = Dims["Typ"].AsString;
            fE = Dims['E'].AsFloat;
            fDa = Dims["Da"].AsFloat;
            fE = Dims['E'].AsFloat;
            fA = Dims['A'].AsFloat;
            fB = Dims['B'].AsFloat;
            fC = Dims['C'].AsFloat;
            fD = Dims['D'].AsFloat;
            fD1 = Dims["D1"].AsFloat;
            fD3 = Dims["D3"].AsFloat;
            fF = Dims['F'].AsFloat;
            fS = Dims['S'].AsFloat;

            fA_1 = Dims["A_1"].AsFloat;
            fB_1 = Dims["B_1"].AsFloat;
            fC_1 = Dims["C_1"].AsFloat;
            fD_1 = Dims["D_1"].AsFloat;
            fD3_1 = Dims["D3_1"].AsFloat;
            fE_1 = Dims["E_1"].AsFloat;
            fF_1 = Dims["F_1"].AsFloat;
            fG_1 = Dims["G_1"].AsFloat;
            fH_1 = Dims["H_1"].AsFloat;
            fR_1 = Dims["R_1"].AsFloat;
            fAlp_1 = Dims["Alp_1"].AsFloat;

            fA_2 = Dims["A_2"].AsFloat;
            fB_2 = Dims["B_2"].AsFloat;
            fC_2 = Dims["C_2"].AsFloat;
            fD_2 = Dims["D_2"].AsFloat;
            fE_2 = Dims["E_2"].AsFloat;
            fF_2 = Dims["F_2"].AsFloat;
            fG_2 = Dims["G_2"].AsFloat;
            fH_2 = Dims["H_2"].AsFloat;
            fK_2 = Dims["K_2"].AsFloat;
            fL_2 = Dims["L_2"].AsFloat;
            fM_2 = Dims["M_2"].AsFloat;
            fN_2 = Dims["N_2"].AsFloat;
            fR_2 = Dims["R_2"].AsFloat;
            fT_2 = Dims["T_2"].AsFloat;

            fB_4 = Dims["B_4"].AsFloat;
            fT_4 = Dims["T_4"].AsFloat;
            fH1_4 = Dims["H1_4"].AsFloat;
            fA_4 = Dims["A_4"].AsFloat;
            fL_4 = Dims["L_4"].AsFloat;
            fFg = Dims["Fg"].AsFloat;
            fBg = Dims["Bg"].AsFloat;
            fEg = Dims["Eg"].AsFloat; ;
            fKAS1 = Dims["KAS1"].AsFloat; ;
        }
        #endregion
        #region GenerateElements
        /// <summary>
        /// Builds the drawing of the part for the current viewMode. The part is symmetric, so the
        /// points are computed for one half only, with x measured from pZero.x = 0. Each AddMirrorX
        /// call draws a segment or arc together with its mirror image about x = 0.
        /// </summary>
        protected override void GenerateElements()
        {
            // Base elements are added first, and this part's geometry is appended after them.
            base.GenerateElements();

            Point2D pZero = new Point2D();
            Point2D pM1 = new Point2D();
            Point2D pM2 = new Point2D();
            Point2D p1 = new Point2D();
            Point2D p1_2 = new Point2D();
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
            Point2D p28 = new Point2D();
            Point2D p29 = new Point2D();
            Point2D p30 = new Point2D();
            Point2D p31 = new Point2D();
            Point2D p32 = new Point2D();
            Point2D p33 = new Point2D();
            Point2D p50 = new Point2D();
            Point2D p51 = new Point2D();
            Point2D p52 = new Point2D();
            Point2D p53 = new Point2D();
            Point2D p54 = new Point2D();
            Point2D p55 = new Point2D();
            Point2D pS = new Point2D();
            Point2D p90 = new Point2D();
            Point2D p91 = new Point2D();
            Point2D pBasis = new Point2D();

            #region Points common
            // Any viewMode other than Views.Side takes the else branch.
            if (viewMode == Views.Side)
            {
                // pZero sits fF above y = 0, so pZero.y - fF is the level 0 used below and pZero.y
                // - fF - fE is -fE. Example: fF = 30 and fE = 50 give pZero = (0, 30), pBasis =
                // (0, 5), and a lower reference at -50.
                pZero.x = 0.0;
                pZero.y = fF;

                pBasis.x = pZero.x;
                pBasis.y = pZero.y - fE / 2.0;
                // pBasis, half of fE below pZero, is passed as the first argument of every
                // AddMarkPoint call in this view.
                AddMarkPoint(pBasis, pZero, "pBasis");

                // pM1 lies fR_1 below pZero. So the arc from p1 to pZero has radius fR_1, and
                // mirrored it forms the rounded top.
                pM1.x = pZero.x;
                pM1.y = pZero.y - fR_1;

                pM2.x = pZero.x;
                pM2.y = pM1.y - fG_1;

                p1.x = pZero.x + fR_1;
                p1.y = pM1.y;

                p2.x = p1.x;
                // p2 lies 2 * fG_1 below pM1, while pM2 lies only fG_1 below pM1. So pM2 sits
                // halfway between pM1 and p2.
                p2.y = pM1.y - 2.0 * fG_1;

                p3.x = pZero.x;
                // Measured up from the lower reference -fE. With fE = 50, fC_2 = 10 and fD_2 = 20,
                // p3.y = -20.
                p3.y = pZero.y - fF - fE + fC_2 + fD_2;

                p4.x = pZero.x + fE_1/2.0;
                p4.y = p3.y;

                p5.x = p3.x;
                p5.y = p3.y - fE_2;

                p6.x = p4.x;
                p6.y = p5.y;

                p8.x = p4.x;
                p8.y = pZero.y - fF - fE + fC_2 + fB_2;

                // fKAS1 is a full width, so it is halved like the other widths to give this half's
                // x.
                p9.x = pZero.x + fKAS1 / 2.0;
                p9.y = p8.y;

                p10.x = p9.x;
                p10.y = p9.y - fB_2;

                p11.x = p8.x;
                p11.y = p10.y;

                p12.x = p9.x;
                p12.y = p8.y - fM_2;

                p13.x = pZero.x + fB/2;
                p13.y = p12.y;

                p14.x = p13.x;
                p14.y = p5.y;

                p15.x = p12.x;
                p15.y = p14.y;

                p16.x = pZero.x;
                // p16 on the axis and p17 on the right both lie fD3_1 / 2 from pM2, so the arc
                // about pM2 has radius fD3_1 / 2.
                p16.y = pM2.y + fD3_1/2.0;

                p17.x = pZero.x + fD3_1/2.0;
                p17.y = pM2.y;

                p18.x = p17.x;
                p18.y = pM2.y - fH_1;

                p19.x = pZero.x;
                p19.y = p18.y;

                p20.x = pZero.x;
                // p20 is 2 * fEg below p10 and then raised by fFg. p22 is fFg lower again, so the
                // p20–p23 outline is fFg tall.
                p20.y = p10.y - 2.0 * fEg + fFg;

                p21.x = p4.x;
                p21.y = p20.y;

                p22.x = pZero.x;
                p22.y = p20.y - fFg;

                p23.x = p4.x;
                p23.y = p22.y;

                p24.x = pZero.x + fE_1 / 2.0;
                // p24 starts from -fE, drops (fC - fT_4) / 2 and rises fA_4. p26 ends (fC + fT_4)
                // / 2 below -fE. Example: fC = 100 and fT_4 = 10 give p26.y = -fE - 55.
                p24.y = pZero.y - fF - fE - (fC - fT_4)/ 2.0 + fA_4;

                p25.x = pZero.x + fB_4/2.0;
                p25.y = p24.y;

                p26.x = p25.x;
                p26.y = p24.y - fA_4 - fT_4;

                p27.x = pZero.x;
                p27.y = p26.y;

                pS.x = p4.x;
                // The line through p2 with slope tan(90 - fAlp_1) is intersected with the vertical
                // x = p4.x to give pS. n is the intercept that makes y = tan * x + n pass through
                // p2. Example: tan = 1 and p2 = (5, -10) give n = -15, and p4.x = 8 then gives
                // pS.y = -7.
                double tan = calcUnit.calcUnit.Tan360(90.0 - fAlp_1);
                double n = p2.y - tan * p2.x;
                pS.y = tan * pS.x + n;

                // Horizontal center line at y = 0. It reaches 20 past fD / 2 on each side.
                p50.x = pZero.x - fD / 2.0 - 20;
                p50.y = pZero.y - fF;

                p51.x = pZero.x + fD / 2.0 + 20;
                p51.y = p50.y;

                // Horizontal center line at y = -fE, from -fB_4 to +fB_4.
                p52.x = pZero.x - fB_4;
                p52.y = p50.y - fE;

                p53.x = pZero.x + fB_4;
                p53.y = p52.y;

                // Vertical center line on the axis, from 20 above pZero to 20 below p26.
                p54.x = pZero.x;
                p54.y = pZero.y + 20;

                p55.x = pZero.x;
                p55.y = p26.y - 20;

                // Part outline on the part-line layer. The center lines follow on their own layer.
                SetLayerColorLineTyp(LineTypes.FOR_PARTLINES);
                // Quarter arc from p1 to the top of the axis about pM1. Mirroring completes the
                // half-circle.
                AddMirrorXArcCenter2Points(pM1, p1, pZero, pZero.x);
                AddMirrorXLine(p1, p2, pZero.x);
                AddMirrorXLine(p3, p4, pZero.x);
                AddMirrorXLine(p5, p6, pZero.x);
                AddMirrorXLine(p4, pS, pZero.x);
                AddMirrorXLine(pS, p2, pZero.x);

                AddMirrorXArcCenter2Points(pM2, p17, p16, pZero.x);
                AddMirrorXLine(p17, p18, pZero.x);
                AddMirrorXLine(p18, p19, pZero.x);

                AddMirrorXLine(p8, p9, pZero.x);
                AddMirrorXLine(p9, p10, pZero.x);
                AddMirrorXLine(p10, p11, pZero.x);
                AddMirrorXLine(p11, p4, pZero.x);
                AddMirrorXLine(p12, p13, pZero.x);
                AddMirrorXLine(p13, p14, pZero.x);
                AddMirrorXLine(p14, p15, pZero.x);

                AddMirrorXLine(p20, p21, pZero.x);
                AddMirrorXLine(p21, p23, pZero.x);
                AddMirrorXLine(p23, p22, pZero.x);

                // When fB_4 exceeds fE_1, the lower section sticks out past p24. Its top edge
                // p24–p25 is then drawn. Otherwise there is no top edge, and p25 is raised to
                // p22.y so the side edge continues straight up to the p22 level.
                if (fB_4 > fE_1)
                {
                    AddMirrorXLine(p24, p25, pZero.x);
                    AddMirrorXLine(p25, p26, pZero.x);
                    AddMirrorXLine(p26, p27, pZero.x);
                }
                else
                {
                    // p25 is changed after its first assignment, so the mark point for p25 shows
                    // this adjusted position.
                    p25.y = p22.y;
                    AddMirrorXLine(p25, p26, pZero.x);
                    AddMirrorXLine(p26, p27, pZero.x);
                }


                SetLayerColorLineTyp(LineTypes.FOR_CENTERLINES);
                AddLine(p50, p51);
                AddLine(p52, p53);
                AddLine(p54, p55);

                // Every computed point is also recorded with its name and pBasis, in both views.
                // p1_2 and p7 are left unset and unused in this view.
                AddMarkPoint(pBasis, pM1, "pM1");
                AddMarkPoint(pBasis, pM2, "pM2");
                AddMarkPoint(pBasis, p1, "p1");
                AddMarkPoint(pBasis, p2, "p2");
                AddMarkPoint(pBasis, p3, "p3");
                AddMarkPoint(pBasis, p4, "p4");
                AddMarkPoint(pBasis, p5, "p5");
                AddMarkPoint(pBasis, p6, "p6");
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
                AddMarkPoint(pBasis, p19, "p19");
                AddMarkPoint(pBasis, p20, "p20");
                AddMarkPoint(pBasis, p21, "p21");
                AddMarkPoint(pBasis, p22, "p22");
                AddMarkPoint(pBasis, p23, "p23");
                AddMarkPoint(pBasis, p24, "p24");
                AddMarkPoint(pBasis, p25, "p25");
                AddMarkPoint(pBasis, p26, "p26");
                AddMarkPoint(pBasis, p27, "p27");
                AddMarkPoint(pBasis, p50, "p50");
                AddMarkPoint(pBasis, p51, "p51");
                AddMarkPoint(pBasis, p52, "p52");
                AddMarkPoint(pBasis, p53, "p53");
                AddMarkPoint(pBasis, p54, "p54");
                AddMarkPoint(pBasis, p55, "p55");
                AddMarkPoint(pBasis, pS, "pS");
            }
            else
            {
                // Same origin and pBasis as the side view. Here, though, pM1 is at the lower
                // reference -fE and is the center of the circle of diameter fDa.
                pZero.x = 0.0;
                pZero.y = fF;

                pBasis.x = pZero.x;
                pBasis.y = pZero.y-fE/2;

                AddMarkPoint(pBasis, pZero, "pBasis");

                pM1.x = pZero.x;
                pM1.y = pZero.y - fF - fE;

                // fS is a full width, so p1 is half of it right of the axis at the pZero level.
                p1.x = pZero.x + fS / 2.0;
                p1.y = pZero.y;

                p1_2.x = pZero.x;
                // p1_2 is on the axis at fC_2 + fB_2 above pM1. p2 and p3 share its height.
                p1_2.y = pM1.y + fC_2 + fB_2;

                p2.x = p1.x;
                p2.y = p1_2.y;

                p3.x = pZero.x + fH_2 / 2.0;
                p3.y = p2.y;

                // The fixed 15 offsets place p4 15 above the p3 level reached by fD_2, and p5 back
                // down at that level. Example: fA_2 = 200 and fF_2 = 20 give p4.x = 65.
                p4.x = pZero.x + fA_2 / 2.0 - 15.0 - fF_2;
                p4.y = pM1.y + fC_2 + fD_2 + 15.0;

                p5.x = p4.x;
                p5.y = p4.y - 15.0;

                p6.x = pZero.x + fA_2 / 2.0 - 15.0 - fG_2;
                p6.y = p5.y;

                p7.x = pZero.x + fA_2 / 2.0;
                p7.y = p6.y;

                p8.x = p7.x;
                // p8 is fN_2 above the fC_2 level and p9 is fN_2 inward at that level, so p8–p9 is
                // a 45-degree chamfer of size fN_2.
                p8.y = pM1.y + fC_2 + fN_2;

                p9.x = p8.x - fN_2;
                p9.y = pM1.y + fC_2;

                p11.x = pZero.x;
                p11.y = pM1.y + fR_2;

                p13.x = p6.x;
                p13.y = p6.y - fE_2;

                p14.x = p6.x + fG_2;
                p14.y = p13.y;

                p15.x = p14.x;
                p15.y = p5.y;

                // The slot p16–p23 is fBg wide and centered at x = fC / 2. It reaches 2 * fEg down
                // from the p9 level.
                p16.x = pZero.x + fC / 2.0 - fBg / 2.0;
                p16.y = p9.y;

                p17.x = p16.x;
                p17.y = p16.y - 2.0 * fEg;

                // p18 and p20 sit 2 outside the fT_4 band centered at fC / 2. So the inner cut
                // from p17 down to p19 is fT_4 + 4 wide.
                p18.x = pZero.x + fC / 2.0 - fT_4 / 2.0 - 2;
                p18.y = p17.y;

                p19.x = p18.x;
                p19.y = pM1.y - fDa / 2.0 + fA_4 + 2.0;
                // Caps p19 at the p9 level so that a large fA_4 cannot lift it above p9. Example:
                // pM1.y = -100, fDa = 80 and fA_4 = 70 give -70. With p9.y = -80, p19.y becomes
                // -80.
                if (p19.y > p9.y)
                    p19.y = p9.y;

                p20.x = pZero.x + fC / 2.0 + fT_4 / 2.0 + 2;
                p20.y = p19.y;

                p21.x = p20.x;
                p21.y = p18.y;

                p22.x = p17.x + fBg;
                p22.y = p17.y;

                p23.x = p22.x;
                p23.y = p9.y;

                p24.x = pZero.x + fC / 2.0 - fT_4 / 2.0;
                p24.y = pM1.y - fDa / 2.0 + fA_4;
                // Same cap as for p19, without the extra 2.
                if (p24.y > p9.y)
                    p24.y = p9.y;

                p25.x = p24.x + fT_4;
                p25.y = p24.y;

                p26.x = p24.x;
                // p26 and p27 lie on the horizontal through pM1. p28 and p29 on the axis lie (fC -
                // fT_4) / 2 and (fC + fT_4) / 2 below pM1. So each pair is one radius from pM1:
                // with fC = 100 and fT_4 = 10 the radii are 45 and 55.
                p26.y = pM1.y;

                p27.x = p25.x;
                p27.y = pM1.y;

                p28.x = pZero.x;
                p28.y = pM1.y - (fC - fT_4) / 2.0;

                p29.x = pZero.x;
                p29.y = p28.y - fT_4;

                // The rectangle p30–p33 is centered on the axis, fK_2 wide and fL_2 tall, with its
                // top fM_2 below p3. It is drawn with plain AddLine because it is already
                // symmetric.
                p30.x = pZero.x - fK_2 / 2.0;
                p30.y = p3.y - fM_2;

                p31.x = p30.x + fK_2;
                p31.y = p30.y;

                p32.x = p31.x;
                p32.y = p31.y - fL_2;

                p33.x = p30.x;
                p33.y = p32.y;

                // Horizontal center line at y = 0, from -fS to +fS.
                p50.x = pZero.x - fS;
                p50.y = pZero.y - fF;

                p51.x = pZero.x + fS;
                p51.y = p50.y;

                // Horizontal center line through pM1. It reaches fDa / 2 + fT_4 + 20 to each side.
                p52.x = pZero.x - fDa / 2.0 - fT_4 - 20;
                p52.y = pM1.y;

                p53.x = pZero.x + fDa / 2.0 + fT_4 + 20;
                p53.y = pM1.y;

                p54.x = pZero.x;
                p54.y = pZero.y + 20;

                p55.x = pZero.x;
                // The vertical center line ends fDa / 2 + fT_4 + 20 below pM1, matching the
                // horizontal reach.
                p55.y = pM1.y - fDa / 2.0 - fT_4 - 20;

                SetLayerColorLineTyp(LineTypes.FOR_PARTLINES);
                AddMirrorXLine(pZero, p1, pZero.x);
                AddMirrorXLine(p1, p2, pZero.x);
                AddMirrorXLine(p1_2, p3, pZero.x);
                AddMirrorXLine(p3, p4, pZero.x);
                AddMirrorXLine(p4, p5, pZero.x);

                AddMirrorXLine(p6, p7, pZero.x);
                AddMirrorXLine(p7, p8, pZero.x);
                AddMirrorXLine(p8, p9, pZero.x);
                // Called with the circle about pM1 of radius fDa / 2 together with 0.0 and p9.y.
                // It fills p90 and p91. p91 then closes the line from the p9 level and starts the
                // arc about pM1.
                calcUnit.calcUnit.GetKreisGerade(0.0, p9.y, pM1, fDa / 2.0, ref p90, ref p91);
                // The line to p91 starts from whichever of p9 and p23 lies farther out. Example:
                // p9.x = 60 and p23.x = 55 give p9, while p23.x = 65 gives p23.
                if (p9.x > p23.x)
                    AddMirrorXLine(p9, p91, pZero.x);
                else
                    AddMirrorXLine(p23, p91, pZero.x);

                AddMirrorXLine(p6, p13, pZero.x);
                AddMirrorXLine(p13, p14, pZero.x);
                AddMirrorXLine(p14, p15, pZero.x);
                // Arc about pM1 from p91 to p11, which lies fR_2 above pM1 on the axis.
                AddMirrorXArcCenter2Points(pM1, p91, p11, pZero.x);
                AddMirrorXLine(p16, p17, pZero.x);
                AddMirrorXLine(p17, p18, pZero.x);
                AddMirrorXLine(p18, p19, pZero.x);
                AddMirrorXLine(p19, p20, pZero.x);
                AddMirrorXLine(p20, p21, pZero.x);
                AddMirrorXLine(p21, p22, pZero.x);
                AddMirrorXLine(p22, p23, pZero.x);
                AddMirrorXLine(p26, p24, pZero.x);
                AddMirrorXLine(p24, p25, pZero.x);
                AddMirrorXLine(p25, p27, pZero.x);
                // Quarter arcs from the axis at p28 and p29 up to p26 and p27. Mirrored, they form
                // half-circles of radius (fC - fT_4) / 2 and (fC + fT_4) / 2.
                AddMirrorXArcCenter2Points(pM1, p28, p26, pZero.x);
                AddMirrorXArcCenter2Points(pM1, p29, p27, pZero.x);

                AddLine(p30, p31);
                AddLine(p31, p32);
                AddLine(p32, p33);
                AddLine(p33, p30);

                SetLayerColorLineTyp(LineTypes.FOR_CENTERLINES);
                AddLine(p50, p51);
                AddLine(p52, p53);
                AddLine(p54, p55);

                AddMarkPoint(pBasis, pM1, "pM1");
                AddMarkPoint(pBasis, p1, "p1");
                AddMarkPoint(pBasis, p1_2, "p1_2");
                AddMarkPoint(pBasis, p2, "p2");
                AddMarkPoint(pBasis, p3, "p3");
                AddMarkPoint(pBasis, p4, "p4");
                AddMarkPoint(pBasis, p5, "p5");
                AddMarkPoint(pBasis, p6, "p6");
                AddMarkPoint(pBasis, p7, "p7");
                AddMarkPoint(pBasis, p8, "p8");
                AddMarkPoint(pBasis, p9, "p9");
                AddMarkPoint(pBasis, p11, "p11");
                AddMarkPoint(pBasis, p13, "p13");
                AddMarkPoint(pBasis, p14, "p14");
                AddMarkPoint(pBasis, p15, "p15");
                AddMarkPoint(pBasis, p16, "p16");
                AddMarkPoint(pBasis, p17, "p17");
                AddMarkPoint(pBasis, p18, "p18");
                AddMarkPoint(pBasis, p19, "p19");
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
                AddMarkPoint(pBasis, p32, "p32");
                AddMarkPoint(pBasis, p33, "p33");
                AddMarkPoint(pBasis, p50, "p50");
                AddMarkPoint(pBasis, p51, "p51");
                AddMarkPoint(pBasis, p52, "p52");
                AddMarkPoint(pBasis, p53, "p53");
                AddMarkPoint(pBasis, p54, "p54");
                AddMarkPoint(pBasis, p55, "p55");
                // p90 is only recorded as a mark. It is not used in any drawn element.
                AddMarkPoint(pBasis, p90, "p90");
                AddMarkPoint(pBasis, p91, "p91");
            }
            #endregion Points common
        }
        #endregion GenerateElements

        #region Creator
        /// <summary>
        /// Maps type numbers to this part for the factory, and builds the part when the number
        /// matches.
        /// </summary>
        public class Creator : PartCreatorBase, IPartCreatorFromType
        {
            /// <summary>
            /// Accepts a number of at least 6 characters that starts with "44", has a character
            /// other than '5' at index 4, and has a character of '4' or above at index 5. Example:
            /// "441264" is accepted, "441254" fails at index 4, and "441263" fails at index 5. The
            /// comparison is by character code, so letters also pass at index 5.
            /// </summary>
            public override bool IsResponsibleFor(String PartNo)
            {
                // Any string shorter than 6 characters is rejected here, before the index reads
                // that follow.
                if (PartNo.Length < 6)
                    return false;

                return PartNo.StartsWith("44") && PartNo[4] != '5' && PartNo[5] >= '4';
            }

            /// <summary>
            /// Runs the same check on Parameter.TypeNo and returns null for a number this creator
            /// does not handle. So a caller can try each creator in turn.
            /// </summary>
            public IPart Create(IPartFactory PartFactory, ICreateParameter Parameter)
            {
                if (!IsResponsibleFor(Parameter.TypeNo))
                    return null;

                return new TTyp44SYVEVIO(PartFactory, Parameter);
            }
        }
        #endregion Creator
    }
}
