/*
 * Describes a part taken from one table row, chosen by a filter on type and minimum length, and
 * draws it as a 2D front view or side view. A nested Creator accepts type numbers of at least six
 * characters that start with "34". MapDimsToProperties copies the row, including its L, into
 * fields and sets the inherited fE from Er. GenerateElements then draws outlines, circles and
 * centre lines from those fields around a base point at half the B height. Only the front view
 * uses L, which places the two d3 circles. The L setter stores a new value without limits and
 * redraws.
 */
using Draw2D;
using System;
using System.Windows;
using calcUnit;
using uPartInterfaces;
using uPart;
using uIntTyp34;

namespace uTyp34
{
    public class TTyp34 : TPart, IPart_Dyn_L_Dim, ITyp34
    {
        /// <summary>
        /// Row values set by MapDimsToProperties; only fL can change afterwards, through the L
        /// setter.
        /// </summary>
        double fL;
        double fDA;
        double fEr;
        double fA;
        double fB;
        double fC;
        double fD;
        double fF;
        double fF1;
        double fd1;
        double fd2;
        double fd3;
        double fd4;
        double fd5;
        double fH;
        double fJ;
        double fK;
        double fM;
        double fN1;
        double fO;
        double fP1;
        double fs;
        double ft1;
        double ft2;
        double fU;
        double fV;
        double fa1;

        private TTyp34
            (
            IPartFactory PartFactory,
            ICreateParameter Parameter
            )
            : base(PartFactory, Parameter)
        {
        }

        /// <summary>
        /// The doubled braces survive this Format as a literal {0}, so only the length bound is
        /// filled in here. Parameter1 350 yields "( (Typ = '{0}') and (L &gt;= 350) ) order by typ,
        /// L". Sorting by L within a type puts the rows with the smallest length not below
        /// Parameter1 first.
        /// </summary>
        protected override string FilterExpression
        {
            get
            {
                return string.Format("( (Typ = '{{0}}') and (L >= {0}) ) order by typ, L", this.Parameter1);
            }
        }

        public double DA
        {
            get { return fDA; }
        }

        public double Er
        {
            get { return fEr; }
        }

        public double A
        {
            get { return fA; }
        }

        public double B
        {
            get { return fB; }
        }

        public double C
        {
            get { return fC; }
        }

        public double D
        {
            get { return fD; }
        }

        public double F
        {
            get { return fF; }
        }

        public double F1
        {
            get { return fF1; }
        }

        public double d1
        {
            get { return fd1; }
        }

        public double d2
        {
            get { return fd2; }
        }

        public double d3
        {
            get { return fd3; }
        }

        public double d4
        {
            get { return fd4; }
        }

        public double d5
        {
            get { return fd5; }
        }

        public double H
        {
            get { return fH; }
        }

        public double J
        {
            get { return fJ; }
        }

        public double K
        {
            get { return fK; }
        }

        public double M
        {
            get { return fM; }
        }

        public double N1
        {
            get { return fN1; }
        }

        public double O
        {
            get { return fO; }
        }

        public double P1
        {
            get { return fP1; }
        }

        public double s
        {
            get { return fs; }
        }

        public double t1
        {
            get { return ft1; }
        }

        public double t2
        {
            get { return ft2; }
        }

        public double U
        {
            get { return fU; }
        }

        public double V
        {
            get { return fV; }
        }

        public double a1
        {
            get { return fa1; }
        }

        /// <summary>
        /// L is the only dimension that can be replaced after mapping. A new value is stored
        /// unchecked and GenerateElements runs at once, which moves the d3 circles in the front
        /// view.
        /// </summary>
        public double L
        {
            get { return fL; }
            set
            {
                fL = value;
                GenerateElements();
            }
        }


        /// <summary>
        /// Reads every dimension of the row. fL comes from the row, not from Parameter1, so it can
        /// be larger than the filter bound. fE is the inherited field and receives the same value
        /// as Er.
        /// </summary>
        protected override void MapDimsToProperties()
        {
            fTypeNo = Dims["Typ"].AsString;
            fL = Dims['L'].AsFloat;
            fDA = Dims["DA"].AsFloat;
            fEr = Dims["Er"].AsFloat;
            fE = fEr;
            fA = Dims['A'].AsFloat;
            fB = Dims['B'].AsFloat;
            fC = Dims['C'].AsFloat;
            fD = Dims['D'].AsFloat;
            fF = Dims['F'].AsFloat;
            fF1 = Dims["F1"].AsFloat;
            fd1 = Dims["d1"].AsFloat;
            fd2 = Dims["d2"].AsFloat;
            fd3 = Dims["d3"].AsFloat;
            fd4 = Dims["d4"].AsFloat;
            fd5 = Dims["d5"].AsFloat;
            fH = Dims['H'].AsFloat;
            fJ = Dims['J'].AsFloat;
            fK = Dims['K'].AsFloat;
            fM = Dims['M'].AsFloat;
            fN1 = Dims["N1"].AsFloat;
            fO = Dims['O'].AsFloat;
            fP1 = Dims["P1"].AsFloat;
            fs = Dims['s'].AsFloat;
            ft1 = Dims["t1"].AsFloat;
            ft2 = Dims["t2"].AsFloat;
            fU = Dims['U'].AsFloat;
            fV = Dims['V'].AsFloat;
            fa1 = Dims["a1"].AsFloat;
        }

        /// <summary>
        /// Works in coordinates where pExcenter, the top of the axis, is at (0, B/2) and the bottom
        /// edge lies at y = -B/2. Right-half geometry is mirrored about x = 0 by the AddMirrorX
        /// helpers, and every point is marked relative to pmb. The front view draws a filleted
        /// outline and three sets of circles. The side view draws two walls of thickness s beyond
        /// N1/2, plus the slot, pocket and bore lines that cross them.
        /// </summary>
        protected override void GenerateElements()
        {
            base.GenerateElements();

            uTypes.Point2D pExcenter = new uTypes.Point2D();
            uTypes.Point2D pm = new uTypes.Point2D();
            uTypes.Point2D pm1 = new uTypes.Point2D();
            uTypes.Point2D pm2 = new uTypes.Point2D();
            uTypes.Point2D pm3 = new uTypes.Point2D();
            uTypes.Point2D pm4 = new uTypes.Point2D();
            uTypes.Point2D pm5 = new uTypes.Point2D();
            uTypes.Point2D pm6 = new uTypes.Point2D();
            uTypes.Point2D pm7 = new uTypes.Point2D();
            uTypes.Point2D pm8 = new uTypes.Point2D();
            uTypes.Point2D pm8m = new uTypes.Point2D();
            uTypes.Point2D pm9 = new uTypes.Point2D();
            uTypes.Point2D pm10 = new uTypes.Point2D();
            uTypes.Point2D pm11 = new uTypes.Point2D();
            uTypes.Point2D pm12 = new uTypes.Point2D();
            uTypes.Point2D pm13 = new uTypes.Point2D();
            uTypes.Point2D pm14 = new uTypes.Point2D();
            uTypes.Point2D pm15 = new uTypes.Point2D();
            uTypes.Point2D pm16 = new uTypes.Point2D();
            uTypes.Point2D pm21 = new uTypes.Point2D();
            uTypes.Point2D pm22 = new uTypes.Point2D();
            uTypes.Point2D pm23 = new uTypes.Point2D();
            uTypes.Point2D pm24 = new uTypes.Point2D();
            uTypes.Point2D pm25 = new uTypes.Point2D();
            uTypes.Point2D pm26 = new uTypes.Point2D();
            uTypes.Point2D pm27 = new uTypes.Point2D();
            uTypes.Point2D pm28 = new uTypes.Point2D();
            uTypes.Point2D pc1 = new uTypes.Point2D();
            uTypes.Point2D pc2 = new uTypes.Point2D();
            uTypes.Point2D pc3 = new uTypes.Point2D();
            uTypes.Point2D pc4 = new uTypes.Point2D();
            uTypes.Point2D pc5 = new uTypes.Point2D();
            uTypes.Point2D pc6 = new uTypes.Point2D();
            uTypes.Point2D pc7 = new uTypes.Point2D();
            uTypes.Point2D pc8 = new uTypes.Point2D();
            uTypes.Point2D pc9 = new uTypes.Point2D();
            uTypes.Point2D pc10 = new uTypes.Point2D();
            double pAngle = 0d;
            double k;
            // This local M hides the M property inside the method, so the side view writes this.M
            // where it needs the row value.
            double M;
            double pD = 0d;
            double radius;
            uTypes.Point2D pmb = new uTypes.Point2D();

            // Both front-view fillets use this fixed radius, which is not read from the row.
            radius = 10.0d;

            pExcenter.x = 0.0d;
            pExcenter.y = B / 2d; //Basis liegt in der halben B-Höhe

            pmb.x = pExcenter.x;
            // pmb is the reference for all marks and sits Er/2 below the top of the axis.
            pmb.y = pExcenter.y - fEr / 2d;
            AddMarkPoint(pmb, pExcenter, "pBasis");

            if (this.viewMode == Interface2D.Views.Front)
            {
                pm1.x = pExcenter.x;
                pm1.y = pExcenter.y;
                // The top line stops one radius short of A/2, so that the arc centred at pm4 can
                // join it to the side, which starts at pm3.
                pm2.x = pExcenter.x + A / 2.0d - radius;
                pm2.y = pExcenter.y;
                pm3.x = pExcenter.x + A / 2.0d;
                pm3.y = pExcenter.y - radius;
                pm4.x = pm2.x;
                pm4.y = pm3.y;
                pm5.x = pExcenter.x + A / 2.0d - radius;
                // The second fillet centre lies one radius above the D depth and inside A/2; pm6
                // is where the side meets that arc.
                pm5.y = pExcenter.y - D + radius;
                pm6.x = pExcenter.x + A / 2.0d;
                pm6.y = pm5.y;
                pm8.x = pExcenter.x + d1 / 2.0d;
                // pm8 is the flank's bottom corner, at d1/2 on the bottom edge y = -B/2.
                pm8.y = pExcenter.y - B;
                pm9.x = pExcenter.x;
                pm9.y = pm8.y;

                // calcUnit fills pm7 from the radius, pm5, pm8 and pm6. pm7 is both the end of the
                // second arc and the start of the straight flank down to pm8, so both elements
                // depend on it.
                calcUnit.calcUnit.GetKreisTangente(radius, pm5, pm8, pm6, ref pm7);

                pc1.x = pExcenter.x;
                pc1.y = pExcenter.y - B / 2d;

                // The flank angle from pm8 to pm7 sets the height of the d4 centres: k = (C/2 -
                // B/4)·tan(pAngle), M = (B - k)/2 and pc2.y = B/2 - M. With B 80, C 100 and tan
                // 0.5, k is 15, M is 32.5 and pc2 lies at y = 7.5. Math.Tan takes radians.
                calcUnit.calcUnit.GetGeradenParameter(pm8, pm7, ref pAngle, ref pD);
                k = (C / 2.0d - B / 4d) * Math.Tan(pAngle);
                M = (B - k) / 2.0d;

                pc2.x = pExcenter.x + C / 2;
                pc2.y = pExcenter.y - M;

                // The d3 centre sits at half the current L and half the D depth, so changing L
                // moves it sideways.
                pm.x = pExcenter.x + L / 2;
                pm.y = pExcenter.y - D / 2;

                SetLayerColorLineTyp(LineTypes.FOR_PARTLINES);
                AddMirrorXLine(pm1, pm2, pExcenter.x);
                AddMirrorXArcCenter2Points(pm4, pm3, pm2, pExcenter.x);
                AddMirrorXLine(pm3, pm6, pExcenter.x);
                AddMirrorXArcCenter2Points(pm5, pm7, pm6, pExcenter.x);
                AddMirrorXLine(pm7, pm8, pExcenter.x);
                AddMirrorXLine(pm8, pm9, pExcenter.x);

                // Mirroring gives one d3 circle and one d4 circle on each side, while the d1
                // circle at pc1 sits on the axis and is drawn once.
                AddMirrorXCircle(pm, d3 / 2d, pExcenter.x);
                AddCircle(pc1, d1 / 2d);
                AddMirrorXCircle(pc2, d4 / 2d, pExcenter.x);

                AddMarkPoint(pmb, pm1, "p1");
                AddMarkPoint(pmb, pm2, "p2");
                AddMarkPoint(pmb, pm3, "p3");
                AddMarkPoint(pmb, pm4, "p4");
                AddMarkPoint(pmb, pm5, "p5");
                AddMarkPoint(pmb, pm6, "p6");
                AddMarkPoint(pmb, pm7, "p7");
                AddMarkPoint(pmb, pm8, "p8");
                AddMarkPoint(pmb, pm9, "p9");

                AddMarkPoint(pmb, pm, "pM3");
                AddMarkPoint(pmb, pc1, "pM1");
                AddMarkPoint(pmb, pc2, "pM2");


                // Centre lines overrun the geometry by 20 at each end. The axis line runs from 20
                // above the top to 20 below the bottom, and the d1 line reaches d1/2 + 20 on
                // either side.
                pc3.x = pc1.x;
                pc3.y = pExcenter.y + 20d;
                pc4.x = pc1.x;
                pc4.y = pExcenter.y - B - 20d;
                pc5.y = pc1.y;
                pc5.x = pExcenter.x - d1 / 2d - 20d;
                pc6.y = pc1.y;
                pc6.x = pExcenter.x + d1 / 2d + 20d;
                pc7.x = pm.x;
                pc7.y = pExcenter.y + 20d;

                // calcUnit fills pc8 from the flank line pm8–pm7 and the line pc7–pm, and then pc8
                // is lowered by 20. The d3 centre line therefore ends relative to the flank rather
                // than at a fixed depth.
                calcUnit.calcUnit.GetGeradenSchnittPkt4Pts(ref pc8, pm8, pm7, pc7, pm);
                pc8.y = pc8.y - 20d;

                // The horizontal d3 centre line reaches d3/2 + 20 on either side of pm.
                pc9.y = pm.y;
                pc9.x = pm.x - d3 / 2d - 20d;
                pc10.y = pm.y;
                pc10.x = pm.x + d3 / 2d + 20d;

                SetLayerColorLineTyp(LineTypes.FOR_CENTERLINES);
                AddLine(pc3, pc4);
                AddLine(pc5, pc6);
                AddMirrorXLine(pc7, pc8, pExcenter.x);
                AddMirrorXLine(pc9, pc10, pExcenter.x);


                AddMarkPoint(pmb, pc3, "pC1");
                AddMarkPoint(pmb, pc4, "pC2");
                AddMarkPoint(pmb, pc5, "pC3");
                AddMarkPoint(pmb, pc6, "pC4");
                AddMarkPoint(pmb, pc7, "pC5");
                AddMarkPoint(pmb, pc8, "pC6");
                AddMarkPoint(pmb, pc9, "pC7");
                AddMarkPoint(pmb, pc10, "pC8");

            }
            else
            {
                // The side view repeats the front-view tangent and angle steps only to get pc2.y
                // for the d4 bores. pm5 to pm8 are then overwritten with side-view points.
                pm5.x = pExcenter.x + A / 2.0d - radius;
                pm5.y = pExcenter.y - D + radius;
                pm6.x = pExcenter.x + A / 2.0d;
                pm6.y = pm5.y;
                pm8.x = pExcenter.x + d1 / 2.0d;
                pm8.y = pExcenter.y - B;

                calcUnit.calcUnit.GetKreisTangente(radius, pm5, pm8, pm6, ref pm7);

                calcUnit.calcUnit.GetGeradenParameter(pm8, pm7, ref pAngle, ref pD);
                k = (C / 2.0d - B / 4d) * Math.Tan(pAngle);
                M = (B - k) / 2.0d;

                pc2.x = pExcenter.x + C / 2;
                pc2.y = pExcenter.y - M;

                SetLayerColorLineTyp(LineTypes.FOR_PARTLINES);

                // The right wall spans x from N1/2 to N1/2 + s over the full height B, and the
                // four mirrored lines give both walls.
                pm1.x = pExcenter.x + N1 / 2d;
                pm1.y = pExcenter.y;
                pm2.x = pExcenter.x + N1 / 2d + s;
                pm2.y = pExcenter.y;
                pm3.x = pm2.x;
                pm3.y = pExcenter.y - B;
                pm4.x = pm1.x;
                pm4.y = pm3.y;

                // A line across the wall at depth D below the top.
                pm5.x = pm1.x;
                pm5.y = pm1.y - D;
                pm6.x = pm2.x;
                pm6.y = pm5.y;
                AddMirrorXLine(pm1, pm2, pExcenter.x); //Top line
                AddMirrorXLine(pm2, pm3, pExcenter.x); //Right line
                AddMirrorXLine(pm3, pm4, pExcenter.x); //Bottom line
                AddMirrorXLine(pm4, pm1, pExcenter.x); //Left line

                AddMirrorXLine(pm5, pm6, pExcenter.x);

                AddMarkPoint(pmb, pm1, "p1");
                AddMarkPoint(pmb, pm2, "p2");
                AddMarkPoint(pmb, pm3, "p3");
                AddMarkPoint(pmb, pm4, "p4");
                AddMarkPoint(pmb, pm5, "p5");
                AddMarkPoint(pmb, pm6, "p6");


                // The slot is t1 high, centred at depth D/2, and reaches from the axis to
                // this.M/2, which is the row value rather than the local M.
                pm7.x = pExcenter.x; pm7.y = pExcenter.y - D / 2d + t1 / 2d;
                pm8.x = pExcenter.x + this.M / 2; pm8.y = pm7.y;

                pm8m.y = pm8.y;
                // pm8m.x = pExcenter.x - pm8.x, which is -M/2 because pExcenter.x is 0.
                pm8m.x = pExcenter.x - pm8.x;

                pm9.x = pm8.x;
                pm9.y = pm8.y - t1;

                pm10.x = pm7.x;
                pm10.y = pm9.y;

                // Clip receives corners pm8m and pm9, a box M wide and t1 high centred on the
                // axis, and works on the part lines already in fElements. The slot lines are added
                // only after this call.
                this.fElements.Clip(pm8m, pm9, LineTypes.FOR_PARTLINES);

                AddMirrorXLine(pm7, pm8, pExcenter.x);
                AddMirrorXLine(pm8, pm9, pExcenter.x);
                AddMirrorXLine(pm9, pm10, pExcenter.x);
                AddMarkPoint(pmb, pm7, "p7");
                AddMarkPoint(pmb, pm8, "p8");
                AddMarkPoint(pmb, pm8m, "p8m");
                AddMarkPoint(pmb, pm9, "p9");
                AddMarkPoint(pmb, pm10, "p10");



                // The pocket outside the wall is d2 high around depth D/2 and runs from the wall's
                // outer face to H/2. It is closed at H/2 and open toward the wall.
                pm11.x = pExcenter.x + N1 / 2d + s;
                pm11.y = pExcenter.y - D / 2d + d2 / 2d;

                pm12.x = pExcenter.x + H / 2d;
                pm12.y = pm11.y;

                pm13.x = pm12.x;
                pm13.y = pm12.y - d2;

                pm14.x = pm11.x;
                pm14.y = pm13.y;

                AddMirrorXLine(pm11, pm12, pExcenter.x);
                AddMirrorXLine(pm12, pm13, pExcenter.x);
                AddMirrorXLine(pm13, pm14, pExcenter.x);

                AddMarkPoint(pmb, pm11, "p11");
                AddMarkPoint(pmb, pm12, "p12");
                AddMarkPoint(pmb, pm13, "p13");
                AddMarkPoint(pmb, pm14, "p14");

                // pm15 and pm16 carry the slot's top and bottom lines on from M/2 to the wall's
                // outer face.
                pm15.y = pm8.y;
                pm15.x = pExcenter.x + N1 / 2d + s;

                pm16.y = pm9.y;
                pm16.x = pm15.x;

                AddMirrorXLine(pm8, pm15, pExcenter.x);
                AddMirrorXLine(pm9, pm16, pExcenter.x);

                AddMarkPoint(pmb, pm15, "p15");
                AddMarkPoint(pmb, pm16, "p16");

                // The d4 bore edges lie at pc2.y ± d4/2. Inner lines run from the axis to N1/2,
                // and an outer outline runs from the wall to H/2 and is closed at H/2.
                pm21.x = pExcenter.x; pm21.y = pc2.y + d4 / 2d;
                pm22.x = pExcenter.x + N1 / 2d; pm22.y = pm21.y;

                pm23.x = pExcenter.x; pm23.y = pc2.y - d4 / 2d;
                pm24.x = pExcenter.x + N1 / 2d; pm24.y = pm23.y;

                pm25.x = pExcenter.x + N1 / 2d + s; pm25.y = pm21.y;
                pm26.x = pExcenter.x + H / 2d; pm26.y = pm25.y;
                pm27.x = pm26.x; pm27.y = pm23.y;
                pm28.x = pm25.x; pm28.y = pm27.y;

                AddMirrorXLine(pm21, pm22, pExcenter.x);
                AddMirrorXLine(pm23, pm24, pExcenter.x);
                AddMirrorXLine(pm25, pm26, pExcenter.x);
                AddMirrorXLine(pm26, pm27, pExcenter.x);
                AddMirrorXLine(pm27, pm28, pExcenter.x);

                AddMarkPoint(pmb, pm21, "p21");
                AddMarkPoint(pmb, pm22, "p22");
                AddMarkPoint(pmb, pm23, "p23");
                AddMarkPoint(pmb, pm24, "p24");
                AddMarkPoint(pmb, pm25, "p25");
                AddMarkPoint(pmb, pm26, "p26");
                AddMarkPoint(pmb, pm27, "p27");
                AddMarkPoint(pmb, pm28, "p28");



                // Side-view centre lines: the axis over the full height plus 20 at each end, a
                // 40-long mark at y = 0, and the D/2 line across H plus 20 on each side. pc7 and
                // pc8 stay unset here, so pC5 and pC6 are not marked.
                SetLayerColorLineTyp(LineTypes.FOR_CENTERLINES);

                pc3.x = pExcenter.x; pc3.y = pExcenter.y + 20d;
                pc4.x = pExcenter.x; pc4.y = pExcenter.y - B - 20d;
                pc5.x = pExcenter.x - 20d; pc5.y = pExcenter.y - B / 2;
                pc6.x = pExcenter.x + 20d; pc6.y = pExcenter.y - B / 2;
                pc9.x = pExcenter.x - H / 2 - 20d; pc9.y = pExcenter.y - D / 2;
                pc10.x = pExcenter.x + H / 2 + 20d; pc10.y = pc9.y;
                AddLine(pc3, pc4);
                AddLine(pc5, pc6);
                AddLine(pc9, pc10);

                AddMarkPoint(pmb, pc3, "pC1");
                AddMarkPoint(pmb, pc4, "pC2");
                AddMarkPoint(pmb, pc5, "pC3");
                AddMarkPoint(pmb, pc6, "pC4");
                AddMarkPoint(pmb, pc9, "pC7");
                AddMarkPoint(pmb, pc10, "pC8");



            }


        }


        /// <summary>
        /// Uses the same test as the "33" creator but with the "34" prefix: "340500" passes, while
        /// "34" alone fails on length. Create returns null for any Parameter.TypeNo that fails the
        /// test.
        /// </summary>
        new public class Creator : PartCreatorBase, IPartCreatorFromType
        {
            public override bool IsResponsibleFor(string PartNo)
            {
                if (PartNo.Length < 6) return false;
                return (PartNo.StartsWith("34"));
            }

            public IPart Create(IPartFactory PartFactory, ICreateParameter Parameter)
            {
                if (!IsResponsibleFor(Parameter.TypeNo)) return null;

                return new TTyp34(PartFactory, Parameter);
            }

        }

        
    }
}
