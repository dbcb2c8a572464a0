/*
 * Describes a constant hanger part of types 18 and 19 whose dimensions are read by column name and
 * drawn as 2D lines, arcs, circles and named mark points. Creator accepts type numbers starting
 * with ConstantHanger18 or ConstantHanger19, and the constructor strips that 14-character word so
 * the base class works with the bare number, which also selects the table. MapDimsToProperties
 * copies the dimension values into fields and sets the block position from Parameter1.
 * GenerateElements then builds either the front view or another view from those fields. Changing
 * BlockPos or E_Dyn keeps E and the block offset in step and redraws the part.
 */
using System;
using System.Linq;
using uTypes;
using Draw2D;
using u2Dfuncs;
using Interface2D;
using uPartInterfaces;
using uPart;
using uIntConstantHangerLP;

namespace uConstantHangerLP
{
    public class TConstantHangerLP : TPart, IConstantHangerLP, IPart_Dyn_E_Dim_BlockPos, IDebug
    {
        protected string fPartOf;
        /// <summary>
        /// Each dimension field is filled from its named column in MapDimsToProperties and exposed
        /// unchanged by a read-only property.
        /// </summary>
        protected double fA;
        protected double fC;
        protected double fd15;
        protected double fGrade;
        protected double fh;
        protected double fl;
        protected double fk1;
        protected double fk2;
        protected double fn;
        protected double ft1;
        protected double ft2;
        protected double fW;
        protected double fx;
        protected double fAN_0;
        protected double fBL_0;
        protected double fBL_1;
        protected double fBL_2;
        protected double fBL_3;
        protected double fBL_4;
        protected double fBL_5;
        protected double fBL_6;
        protected double fBL_7;
        protected double fBL_8;
        protected double fNT_0;
        protected double fSL_0;
        protected double fSL_1;
        protected double fSL_2;
        protected double fWN_0;
        protected double fWN_1;
        protected double fWN_3;
        /// <summary>
        /// Offset of the block from its table position; InternalSetBlockPos and InternalSetE keep
        /// fE equal to fE_Block0 plus this value.
        /// </summary>
        protected double fBlockPos;
        /// <summary>
        /// E as read from the table, which is the value E has while BlockPos is zero.
        /// </summary>
        protected double fE_Block0;
        /// <summary>
        /// Substring(14) removes the word ConstantHanger, so ConstantHanger18 becomes 18 and the
        /// base class and TableName see the bare number. A TypeNo shorter than 14 characters throws
        /// ArgumentOutOfRangeException, which Creator avoids by checking the prefix first. The
        /// other create values are passed on unchanged.
        /// </summary>
        private TConstantHangerLP(IPartFactory PartFactory, ICreateParameter p)
            : base(PartFactory, new CreateParameter { TypeNo = p.TypeNo.Substring(14), View = p.View, Position = p.Position, Parameter1 = p.Parameter1, Parameter2 = p.Parameter2 })
        {
        }
        /// <summary>
        /// Chooses the dimension table by the leading digits of fTypeNo: a number starting with 18
        /// reads TYP18, one starting with 19 reads TYP191, and any other number throws with the
        /// number quoted in the message.
        /// </summary>
        protected override string TableName
        {
            get
            {
                if (fTypeNo.StartsWith("18"))
                    return "TYP18";
                else if (fTypeNo.StartsWith("19"))
                    return "TYP191";
                else
                    throw new Exception(string.Format("Invalid part number: \"{0}\"", fTypeNo));
            }
        }
        public string geo_typ { get { return fgeo_typ; } }
        public string PartOf { get { return fPartOf; } }
        public double A { get { return fA; } }
        public double C { get { return fC; } }
        public double d15 { get { return fd15; } }
        public double Grade { get { return fGrade; } }
        public double h { get { return fh; } }
        public double l { get { return fl; } }
        public double k1 { get { return fk1; } }
        public double k2 { get { return fk2; } }
        public double n { get { return fn; } }
        public double t1 { get { return ft1; } }
        public double t2 { get { return ft2; } }
        public double W { get { return fW; } }
        public double x { get { return fx; } }
        /// <summary>
        /// B_G, bb_DA, bb_oksmp and smp_t return the same fields as BL_6, BL_1, BL_3 and BL_8, so
        /// each pair always gives equal values.
        /// </summary>
        public double B_G { get { return fBL_6; } }
        public double bb_DA { get { return fBL_1; } }
        public double bb_oksmp { get { return fBL_3; } }
        public double smp_t { get { return fBL_8; } }
        public double AN_0 { get { return fAN_0; } }
        public double BL_0 { get { return fBL_0; } }
        public double BL_1 { get { return fBL_1; } }
        public double BL_2 { get { return fBL_2; } }
        public double BL_3 { get { return fBL_3; } }
        public double BL_4 { get { return fBL_4; } }
        public double BL_5 { get { return fBL_5; } }
        public double BL_6 { get { return fBL_6; } }
        public double BL_7 { get { return fBL_7; } }
        public double BL_8 { get { return fBL_8; } }
        public double NT_0 { get { return fNT_0; } }
        public double SL_0 { get { return fSL_0; } }
        public double SL_1 { get { return fSL_1; } }
        public double SL_2 { get { return fSL_2; } }
        public double WN_0 { get { return fWN_0; } }
        public double WN_1 { get { return fWN_1; } }
        public double WN_3 { get { return fWN_3; } }
        /// <summary>
        /// fTypeNo is replaced by the Typ value, so later checks such as IsType18 use that value.
        /// fE_Block0 must be read before InternalSetBlockPos, because that call derives E from it:
        /// with E 300 and Parameter1 25, BlockPos becomes 25 and E 325. Each remaining value is
        /// copied as a float from the named column.
        /// </summary>
        protected override void MapDimsToProperties()
        {
            fTypeNo = Dims["Typ"].AsString;
            fE_Block0 = Dims['E'].AsFloat;
            InternalSetBlockPos(Parameter1);
            fA = Dims['A'].AsFloat;
            fC = Dims['C'].AsFloat;
            fd15 = Dims["D15"].AsFloat;
            fGrade = Dims["SONDERFORM_GRADE"].AsFloat;
            fh = Dims['H'].AsFloat;
            fl = Dims['L'].AsFloat;
            fk1 = Dims["k1"].AsFloat;
            fk2 = Dims["k2"].AsFloat;
            fn = Dims['N'].AsFloat;
            ft1 = Dims["T1"].AsFloat;
            ft2 = Dims["T2"].AsFloat;
            fW = Dims['W'].AsFloat;
            fx = Dims['X'].AsFloat;
            fAN_0 = Dims["la_B"].AsFloat;
            fBL_0 = Dims["bb_L"].AsFloat;
            fBL_1 = Dims["bb_DA"].AsFloat;
            fBL_2 = Dims["bl_L"].AsFloat;
            fBL_3 = Dims["bb_oksmp"].AsFloat;
            fBL_4 = Dims["bl_t"].AsFloat;
            fBL_5 = Dims["smp_B2"].AsFloat;
            fBL_6 = Dims["B_G"].AsFloat;
            fBL_7 = Dims["bl_AA_v"].AsFloat;
            fBL_8 = Dims["smp_t"].AsFloat;
            fNT_0 = Dims["sm_SW"].AsFloat;
            fSL_0 = Dims["bl_OK"].AsFloat;
            fSL_1 = Dims["sl_L"].AsFloat;
            fSL_2 = Dims["sl_B"].AsFloat;
            fWN_0 = Dims["F_H"].AsFloat;
            fWN_1 = Dims["F_B"].AsFloat;
            fWN_3 = Dims["F_zm"].AsFloat;
        }
        /// <summary>
        /// True for type numbers starting with 18; only these get the lower block outline and its
        /// mark points in either view.
        /// </summary>
        protected bool IsType18 { get { return fTypeNo.StartsWith("18"); } }
        /// <summary>
        /// Builds the drawing with its origin p0 at the top of the part and y growing upward, so
        /// lower features get negative y such as -h or -n. base.GenerateElements runs first. Only
        /// one side's coordinates are computed, and each Mirror X call also receives p0.x. Every
        /// point starts as a new Point2D, and points the chosen branch does not assign keep that
        /// starting value.
        /// </summary>
        protected override void GenerateElements()
        {
            base.GenerateElements();
            Point2D p0 = new Point2D();
            Point2D p2 = new Point2D();
            Point2D p3 = new Point2D();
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
            Point2D ca = new Point2D();
            Point2D cb = new Point2D();
            Point2D cc = new Point2D();
            Point2D cd = new Point2D();
            Point2D ce = new Point2D();
            Point2D cf = new Point2D();
            Point2D cg = new Point2D();
            Point2D ch = new Point2D();
            Point2D ci = new Point2D();
            Point2D cj = new Point2D();
            Point2D ck = new Point2D();
            Point2D cl = new Point2D();
            Point2D cm = new Point2D();
            Point2D cn = new Point2D();
            Point2D co = new Point2D();
            Point2D cp = new Point2D();
            Point2D cq = new Point2D();
            Point2D cr = new Point2D();
            Point2D cs = new Point2D();
            Point2D cu = new Point2D();
            Point2D cv = new Point2D();
            Point2D cw = new Point2D();
            Point2D cx = new Point2D();
            Point2D cy = new Point2D();
            Point2D cz = new Point2D();
            Point2D da = new Point2D();
            Point2D db = new Point2D();
            Point2D dc = new Point2D();
            Point2D dd = new Point2D();
            Point2D de = new Point2D();
            Point2D df = new Point2D();
            Point2D dg = new Point2D();
            Point2D dh = new Point2D();
            Point2D dj = new Point2D();
            Point2D dk = new Point2D();
            Point2D dl = new Point2D();
            Point2D dm = new Point2D();
            Point2D dn = new Point2D();
            Point2D dr = new Point2D();
            Point2D ds = new Point2D();
            Point2D dt = new Point2D();
            Point2D du = new Point2D();
            Point2D dv = new Point2D();
            Point2D dw = new Point2D();
            Point2D dx = new Point2D();
            Point2D dy = new Point2D();
            Point2D dz = new Point2D();
            Point2D ea = new Point2D();
            Point2D eb = new Point2D();
            Point2D ec = new Point2D();
            Point2D ed = new Point2D();
            Point2D ee = new Point2D();
            Point2D ef = new Point2D();
            Point2D eg = new Point2D();
            Point2D eh = new Point2D();
            Point2D ei = new Point2D();
            Point2D ej = new Point2D();
            Point2D ek = new Point2D();
            Point2D el = new Point2D();
            Point2D em = new Point2D();
            Point2D en = new Point2D();
            Point2D eo = new Point2D();
            Point2D ep = new Point2D();
            Point2D et = new Point2D();
            Point2D pMark = new Point2D();
            p0.x = 0; p0.y = 0;

            // The front view draws the outer edge from p2 to p11, the type 18 block, a rounded
            // frame and two rectangles near height -k2 + k1/2, a small rectangle below SL_0, a
            // slot and the block circle.
            if (viewMode == Views.Front)
            {
                p2 = p0;
                p3.x = l / 2; p3.y = p0.y;
                p5.x = A / 2 - Grade; p5.y = p0.y - k2 + k1;
                p6.x = A / 2; p6.y = p0.y - k2 + k1;
                p7.x = A / 2; p7.y = p0.y - k2;
                // p8 to p11 sit at the foot: p8 and p9 at half width x/2, with a step t1 deep and
                // C wide ending at p10 and p11, all starting at y = -h.
                p8.x = x / 2; p8.y = p0.y - h;
                p9.x = x / 2; p9.y = p0.y - h - t1;
                p10.x = x / 2 - C; p10.y = p0.y - h - t1;
                p11.x = x / 2 - C; p11.y = p0.y - h;
                p12.x = 0; p12.y = p0.y - h;
                // p13 and p15 lie BL_3 below the centre of the block circle used for cq, and p17
                // and p18 lie a further BL_8 below; p13 and p18 are on the centre line.
                p13.x = 0; p13.y = p0.y - n - BL_1 / 2 - BlockPos - BL_3;
                p14.x = BL_5 / 2; p14.y = p0.y - h;
                p15.x = BL_5 / 2; p15.y = p0.y - n - BL_1 / 2 - BlockPos - BL_3;
                p16.x = BL_5 / 2; p16.y = p0.y - n - BL_1 / 2 - BlockPos - BL_3;
                p17.x = BL_5 / 2; p17.y = p0.y - n - BL_1 / 2 - BlockPos - BL_3 - BL_8;
                p18.x = 0; p18.y = p0.y - n - BL_1 / 2 - BlockPos - BL_3 - BL_8;

                // Clamps the block points so none lies above p12 at y = -h. Example: h 100, n 50,
                // BL_1 20, BlockPos 0 and BL_3 10 give p13.y = -70, which becomes -100; with
                // BlockPos 60 it is -130 and stays.
                p13.y = Math.Min(p12.y, p13.y);
                p15.y = Math.Min(p12.y, p15.y);
                p16.y = Math.Min(p12.y, p16.y);
                p17.y = Math.Min(p12.y, p17.y);
                p18.y = Math.Min(p12.y, p18.y);

                // A positive Grade cuts the corner: the edge runs from p3 to p5, which lies Grade
                // left of A/2, then across to p6. Otherwise a single line joins p3 and p6.
                if (0.0 < Grade)
                {
                    AddMirrorXLine(p3, p5, p0.x);
                    AddMirrorXLine(p5, p6, p0.x);
                }
                else
                    AddMirrorXLine(p3, p6, p0.x);

                AddMirrorXLine(p2, p3, p0.x);
                AddMirrorXLine(p6, p7, p0.x);
                AddMirrorXLine(p7, p8, p0.x);
                AddMirrorXLine(p8, p12, p0.x);
                AddMirrorXLine(p8, p9, p0.x);
                AddMirrorXLine(p9, p10, p0.x);
                AddMirrorXLine(p10, p11, p0.x);

                if (IsType18)
                {
                    AddMirrorXLine(p14, p15, p0.x);
                    AddMirrorXLine(p13, p16, p0.x);
                    AddMirrorXLine(p16, p17, p0.x);
                    AddMirrorXLine(p17, p18, p0.x);
                }

                // ca to cd form a rectangle WN_1 wide, from x = WN_3/2 + WN_1 to WN_3/2 + 2*WN_1,
                // and WN_0/3 high, with its bottom edge WN_0/2 below the height -k2 + k1/2.
                ca.x = WN_3 / 2 + 1 * WN_1;
                ca.y = p0.y - k2 + k1 / 2 - WN_0 / 2 + WN_0 / 3;
                cb.x = WN_3 / 2 + 2 * WN_1;
                cb.y = p0.y - k2 + k1 / 2 - WN_0 / 2 + WN_0 / 3;
                cc.x = WN_3 / 2 + 2 * WN_1;
                cc.y = p0.y - k2 + k1 / 2 - WN_0 / 2;
                cd.x = WN_3 / 2 + 1 * WN_1;
                cd.y = p0.y - k2 + k1 / 2 - WN_0 / 2;

                AddLine(ca, cb);
                AddLine(cb, cc);
                AddLine(cc, cd);
                AddLine(cd, ca);

                // These points outline a rectangle from x = WN_3/2 to WN_3/2 + WN_1, WN_0 high and
                // centred on -k2 + k1/2, with corners rounded by radius 5. Each straight edge
                // stops 5 short of a corner, and cu, cv, cw and cx are the arc centres, each 5 in
                // from its corner on both axes.
                ce.x = WN_3 / 2 + WN_1 - 5;
                ce.y = p0.y - k2 + k1 / 2 + WN_0 / 2;
                cu.x = ce.x;
                cu.y = ce.y - 5;
                cf.x = WN_3 / 2 + WN_1;
                cf.y = p0.y - k2 + k1 / 2 + WN_0 / 2 - 5;
                cg.x = WN_3 / 2 + WN_1;
                cg.y = p0.y - k2 + k1 / 2 - WN_0 / 2 + 5;
                ch.x = WN_3 / 2 + WN_1 - 5;
                ch.y = p0.y - k2 + k1 / 2 - WN_0 / 2;
                cv.x = ch.x;
                cv.y = ch.y + 5;
                ci.x = WN_3 / 2 + 5;
                ci.y = p0.y - k2 + k1 / 2 - WN_0 / 2;
                cw.x = ci.x;
                cw.y = ci.y + 5;
                cj.x = WN_3 / 2;
                cj.y = p0.y - k2 + k1 / 2 - WN_0 / 2 + 5;
                ck.x = WN_3 / 2;
                ck.y = p0.y - k2 + k1 / 2 + WN_0 / 2 - 5;
                cl.x = WN_3 / 2 + 5;
                cl.y = p0.y - k2 + k1 / 2 + WN_0 / 2;
                cx.x = cl.x;
                cx.y = cl.y - 5;

                AddMirrorXLine(cl, ce, p0.x);
                AddMirrorXLine(cf, cg, p0.x);
                AddMirrorXLine(ch, ci, p0.x);
                AddMirrorXLine(cj, ck, p0.x);

                // Each arc covers the quarter turn that matches its corner: 0 to π/2 for the top
                // right at cu, 3π/2 to 0 for the bottom right at cv, π to 3π/2 for the bottom left
                // at cw, and π/2 to π for the top left at cx.
                AddMirrorXArc(cu, 5, 0, Math.PI / 2, p0.x);
                AddMirrorXArc(cv, 5, 3 * Math.PI / 2, 0, p0.x);
                AddMirrorXArc(cw, 5, Math.PI, 3 * Math.PI / 2, p0.x);
                AddMirrorXArc(cx, 5, Math.PI / 2, Math.PI, p0.x);

                // The 0 * terms make cm.x and cn.x equal to SL_2. The rectangle therefore runs
                // from SL_2 to SL_2 + (WN_3/2 - WN_1/2)/3 across, and from -SL_0 down to -SL_0 -
                // BL_2.
                cm.x = SL_2 + 0 * (WN_3 / 2 - WN_1 / 2);
                cm.y = p0.y - SL_0;
                cn.x = SL_2 + 0 * (WN_3 / 2 - WN_1 / 2);
                cn.y = p0.y - SL_0 - BL_2;
                co.x = SL_2 + (WN_3 / 2 - WN_1 / 2) / 3;
                co.y = p0.y - SL_0 - BL_2;
                cp.x = SL_2 + (WN_3 / 2 - WN_1 / 2) / 3;
                cp.y = p0.y - SL_0;

                AddMirrorXLine(cm, cn, p0.x);
                AddMirrorXLine(cn, co, p0.x);
                AddMirrorXLine(co, cp, p0.x);
                AddMirrorXLine(cp, cm, p0.x);

                // cq is the centre of the block circle of radius BL_1/2, whose top touches y = -n
                // - BlockPos. The slot is SL_2 wide and spans SL_1 downward from y = -n, with de
                // and df as the centres of its rounded ends. Example: n 50, SL_1 60 and SL_2 20
                // put de at -60 and df at -100, so the slot runs from -50 to -110.
                cq.x = 0;
                cq.y = p0.y - n - BL_1 / 2 - BlockPos;
                cr.x = 0;
                cr.y = p0.y - n;
                cy.x = SL_2 / 2;
                cy.y = p0.y - n - SL_2 / 2;
                cz.x = SL_2 / 2;
                cz.y = p0.y - n - SL_1 + SL_2 / 2;
                cs.x = 0;
                cs.y = p0.y - n - SL_1;
                de.x = 0;
                de.y = p0.y - n - SL_2 / 2;
                df.x = 0;
                df.y = p0.y - n - SL_1 + SL_2 / 2;

                AddCircle(cq, BL_1 / 2);
                AddMirrorXLine(cy, cz, p0.x);
                AddMirrorXArc(de, SL_2 / 2, 0, Math.PI / 2, p0.x);
                AddMirrorXArc(df, SL_2 / 2, 3 * Math.PI / 2, 0, p0.x);

                // Each point is registered under a label through AddMarkPoint together with pMark.
                // p15 to p18 are registered only for type 18, matching the lines drawn above.
                AddMarkPoint(pMark, p0, "pBasis");
                AddMarkPoint(pMark, p2, "p2");
                AddMarkPoint(pMark, p3, "p4");
                AddMarkPoint(pMark, p5, "p5");
                AddMarkPoint(pMark, p6, "p6");
                AddMarkPoint(pMark, p7, "p7");
                AddMarkPoint(pMark, p8, "p8");
                AddMarkPoint(pMark, p9, "p9");
                AddMarkPoint(pMark, p10, "p10");
                AddMarkPoint(pMark, p11, "p11");
                AddMarkPoint(pMark, p12, "p12");
                AddMarkPoint(pMark, p13, "p13");
                AddMarkPoint(pMark, p14, "p14");
                if (IsType18)
                {
                    AddMarkPoint(pMark, p15, "p15");
                    AddMarkPoint(pMark, p16, "p16");
                    AddMarkPoint(pMark, p17, "p17");
                    AddMarkPoint(pMark, p18, "p18");
                }
                AddMarkPoint(pMark, cq, "p70c");
                AddMarkPoint(pMark, ca, "p100");
                AddMarkPoint(pMark, cb, "p101");
                AddMarkPoint(pMark, cc, "p102");
                AddMarkPoint(pMark, cd, "p103");
                AddMarkPoint(pMark, ce, "p105");
                AddMarkPoint(pMark, cu, "p105c");
                AddMarkPoint(pMark, cf, "p106");
                AddMarkPoint(pMark, cg, "p107");
                AddMarkPoint(pMark, ch, "p108");
                AddMarkPoint(pMark, cv, "p108c");
                AddMarkPoint(pMark, ci, "p109");
                AddMarkPoint(pMark, cj, "p110");
                AddMarkPoint(pMark, ck, "p111");
                AddMarkPoint(pMark, cl, "p112");
                AddMarkPoint(pMark, cx, "p112c");
                AddMarkPoint(pMark, cm, "p150");
                AddMarkPoint(pMark, cn, "p151");
                AddMarkPoint(pMark, co, "p152");
                AddMarkPoint(pMark, cp, "p153");
                AddMarkPoint(pMark, da, "p160");
                AddMarkPoint(pMark, db, "p161");
                AddMarkPoint(pMark, dc, "p162");
                AddMarkPoint(pMark, dd, "p163");
                AddMarkPoint(pMark, cr, "p170");
                AddMarkPoint(pMark, de, "p170c");
                AddMarkPoint(pMark, cy, "p171");
                AddMarkPoint(pMark, cz, "p172");
                AddMarkPoint(pMark, cs, "p173");
                AddMarkPoint(pMark, df, "p173c");
                AddMarkPoint(pMark, dg, "p174");
                AddMarkPoint(pMark, dh, "p175");
            }
            else
            {
                // Any view other than Front takes its widths from BL_6, BL_7, BL_0 and BL_5
                // instead of A and x. It keeps the same heights: k2, k1, h, t1, n, SL_0 and
                // BlockPos.
                dr.x = 0; dr.y = p0.y;
                ds.x = BL_6 / 2; ds.y = p0.y;
                dt.x = 0; dt.y = p0.y - k2 + k1;
                ei.x = 0; ei.y = p0.y - k2 + k1 / 2;
                du.x = BL_6 / 2; du.y = p0.y - k2 + k1;
                dv.x = BL_6 / 2; dv.y = p0.y - SL_0;
                dw.x = BL_7 / 2; dw.y = p0.y - SL_0;
                // dx, dy, dz and ea outline the block, BL_1 high and starting at -n - BlockPos, so
                // it moves down with BlockPos as the circle does in the front view.
                dx.x = BL_7 / 2; dx.y = p0.y - n - BlockPos;
                dy.x = BL_0 / 2; dy.y = p0.y - n - BlockPos;
                dz.x = BL_7 / 2; dz.y = p0.y - n - BL_1 - BlockPos;
                ea.x = BL_0 / 2; ea.y = p0.y - n - BL_1 - BlockPos;
                eb.x = 0; eb.y = p0.y - k2;
                ec.x = BL_5 / 2; ec.y = p0.y - k2;
                ed.x = BL_6 / 2 - t1 / 2; ed.y = p0.y - k2;
                ee.x = BL_6 / 2; ee.y = p0.y - k2;
                ef.x = BL_6 / 2; ef.y = p0.y - SL_0 - BL_2;
                eg.x = BL_7 / 2; eg.y = p0.y - SL_0 - BL_2;
                eh.x = 0; eh.y = p0.y - h;
                ek.x = BL_5 / 2; ek.y = p0.y - h;
                ej.x = BL_6 / 2 - t1 / 2; ej.y = p0.y - h;
                // el and em lie t1/2 below -h, so the line from ds down to em ends halfway between
                // y = -h and y = -h - t1.
                el.x = BL_6 / 2 - t1 / 2; el.y = p0.y - h - t1 / 2;
                em.x = BL_6 / 2; em.y = p0.y - h - t1 / 2;
                en.x = 0; en.y = p0.y - h - t1;
                et.x = BL_5 / 2; et.y = p0.y - h - t1;
                dn.x = BL_6 / 2 - t1 / 2; dn.y = p0.y - h - t1;
                dj.x = 0; dj.y = p0.y - n - BL_1 / 2 - BL_3 - BlockPos;
                dk.x = BL_5 / 2; dk.y = p0.y - n - BL_1 / 2 - BL_3 - BlockPos;
                dl.x = 0; dl.y = p0.y - n - BL_1 / 2 - BL_3 - BL_8 - BlockPos;
                dm.x = BL_5 / 2; dm.y = p0.y - n - BL_1 / 2 - BL_3 - BL_8 - BlockPos;

                // As in the front view, the type 18 block points are clamped so none lies above
                // et, at y = -h - t1.
                dk.y = Math.Min(et.y, dk.y);
                dj.y = Math.Min(et.y, dj.y);
                dl.y = Math.Min(et.y, dl.y);
                dm.y = Math.Min(et.y, dm.y);

                // With a positive Grade, an extra line joins du at height -k2 + k1 to ds at the
                // top.
                if (0.0 < Grade)
                    AddMirrorXLine(du, ds, p0.x);
                // The circle at ei sits at height -k2 + k1/2 with diameter SL_2, matching the slot
                // width used in the front view.
                AddCircle(ei, SL_2 / 2);
                AddMirrorXLine(dr, ds, p0.x);
                AddMirrorXLine(ds, em, p0.x);
                AddMirrorXLine(dt, du, p0.x);
                AddMirrorXLine(dv, dw, p0.x);
                AddMirrorXLine(dw, eg, p0.x);
                AddMirrorXLine(dx, dy, p0.x);
                AddMirrorXLine(dy, ea, p0.x);
                AddMirrorXLine(dz, ea, p0.x);
                AddMirrorXLine(eb, ee, p0.x);
                AddMirrorXLine(ec, ek, p0.x);
                AddMirrorXLine(ed, dn, p0.x);
                AddMirrorXLine(ef, eg, p0.x);
                AddMirrorXLine(eh, ej, p0.x);
                AddMirrorXLine(el, em, p0.x);
                AddMirrorXLine(en, dn, p0.x);
                if (IsType18)
                {
                    AddMirrorXLine(et, dk, p0.x);
                    AddMirrorXLine(dj, dk, p0.x);
                    AddMirrorXLine(dk, dm, p0.x);
                    AddMirrorXLine(dl, dm, p0.x);
                }

                AddMarkPoint(pMark, dr, "p200");
                AddMarkPoint(pMark, ds, "p204");
                AddMarkPoint(pMark, dt, "p205");
                AddMarkPoint(pMark, ei, "p205c");
                AddMarkPoint(pMark, du, "p206");
                AddMarkPoint(pMark, dv, "p207");
                AddMarkPoint(pMark, dw, "p208");
                AddMarkPoint(pMark, dx, "p209");
                AddMarkPoint(pMark, dy, "p210");
                AddMarkPoint(pMark, dz, "p211");
                AddMarkPoint(pMark, ea, "p212");
                AddMarkPoint(pMark, eb, "p213");
                AddMarkPoint(pMark, ec, "p214");
                AddMarkPoint(pMark, ed, "p215");
                AddMarkPoint(pMark, ee, "p216");
                AddMarkPoint(pMark, ef, "p217");
                AddMarkPoint(pMark, eg, "p218");
                AddMarkPoint(pMark, eh, "p219");
                AddMarkPoint(pMark, ek, "p220");
                AddMarkPoint(pMark, ej, "p221");
                AddMarkPoint(pMark, el, "p222");
                AddMarkPoint(pMark, em, "p223");
                AddMarkPoint(pMark, en, "p224");
                AddMarkPoint(pMark, et, "p225");
                AddMarkPoint(pMark, dn, "p226");
                if (IsType18)
                {
                    AddMarkPoint(pMark, dj, "p227");
                    AddMarkPoint(pMark, dk, "p228");
                    AddMarkPoint(pMark, dl, "p229");
                    AddMarkPoint(pMark, dm, "p230");
                }

                // The line style is switched before the last line is added, so the short centre
                // line gets the centre-line type. The line is 40 wide, from x -20 to 20, at the
                // block circle height -n - BL_1/2 - BlockPos.
                SetLayerColorLineTyp(LineTypes.FOR_CENTERLINES);
                eo.x = p0.x - 20;
                eo.y = p0.y - n - fBL_1 / 2 - fBlockPos;
                ep.x = p0.x + 20;
                ep.y = eo.y;
                AddLine(eo, ep);
                AddMarkPoint(pMark, eo, "pC4");
                AddMarkPoint(pMark, ep, "pC5");
            }
        }
        /// <summary>
        /// Sets the block offset and moves E with it, keeping E = fE_Block0 + offset. Example:
        /// fE_Block0 300 and v 40 give E 340.
        /// </summary>
        protected void InternalSetBlockPos(double v)
        {
            fBlockPos = v;
            fE = fE_Block0 + v;
        }
        /// <summary>
        /// Inverse of InternalSetBlockPos: stores E and derives the offset, so E 280 with fE_Block0
        /// 300 gives BlockPos -20.
        /// </summary>
        protected void InternalSetE(double v)
        {
            fE = v;
            fBlockPos = fE - fE_Block0;
        }
        /// <summary>
        /// Writing BlockPos updates E and immediately calls GenerateElements, so every assignment
        /// rebuilds all elements.
        /// </summary>
        public double BlockPos
        {
            get { return fBlockPos; }
            set { InternalSetBlockPos(value); GenerateElements(); }
        }
        /// <summary>
        /// The same state as BlockPos, seen through E: reading returns E, and writing sets E,
        /// derives BlockPos and redraws.
        /// </summary>
        public double E_Dyn
        {
            get { return E; }
            set { InternalSetE(value); GenerateElements(); }
        }
        #region Creator
        /// <summary>
        /// Factory entry for this part. It claims type numbers with either prefix and builds the
        /// part, and the constructor then trims the prefix.
        /// </summary>
        public class Creator : PartCreatorBase, IPartCreatorFromType
        {
            #region IPartCreatorFromType Members

            public override bool IsResponsibleFor(string PartNo)
            {
                return PartNo.StartsWith("ConstantHanger18") || PartNo.StartsWith("ConstantHanger19");
            }

            public IPart Create(IPartFactory PartFactory, ICreateParameter Parameter)
            {
                // Create returns null for any other type number instead of throwing.
                if (!IsResponsibleFor(Parameter.TypeNo)) return null;
                return new TConstantHangerLP(PartFactory, Parameter);
            }

            #endregion
        }
        #endregion
    }
}
