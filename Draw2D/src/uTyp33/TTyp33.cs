/*
 * Describes a part whose sizes come from one table row plus a requested length, and draws it as a
 * 2D outline. A nested Creator accepts type numbers of at least six characters that start with
 * "33" and builds the part. MapDimsToProperties copies the row into fields, and GenerateElements
 * turns those fields into mirrored outline lines, a TGelenkkopf element and centre lines. L and E
 * are linked by one offset rule, fE - fE_min == fL - fL_min, which MapDimsToProperties, E_Dyn and
 * L all apply; both setters redraw at once.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using Draw2D;
using calcUnit;
using uPartInterfaces;
using uPart;
using uIntTyp33;
using uGelenkkopf;

namespace uTyp33
{
    public class TTyp33 : TPart, IPart_Dyn_E_Dim, IPart_Dyn_L_Dim, ITyp33
    {
        /// <summary>
        /// Row values copied by MapDimsToProperties; only fL changes afterwards, through the L and
        /// E_Dyn setters.
        /// </summary>
        double fNennlast;
        double fStossbrs_hub;
        double fA;
        double fd3;
        double fD;
        double fE_min;
        double fE_max;
        double fL;
        double fL_min;
        double fL_max;
        double fD2;
        double fL1;
        double fL2;
        double fL4;
        double fS;
        double fD4;
        double fD1;
        double fH1;
        double fB1;
        double fB2;
        double fSG;


        private TTyp33
            (
            IPartFactory PartFactory,
            ICreateParameter Parameter
            )
            : base(PartFactory, Parameter)
        {
        }



        protected override void MapDimsToProperties()
        {
            fTypeNo = Dims["Typ"].AsString;
            fNennlast = Dims["Nennlast"].AsFloat;
            fStossbrs_hub = Dims["Stossbrs_hub"].AsFloat;
            fA = Dims['A'].AsFloat;
            fd3 = Dims["d3"].AsFloat;
            fD = Dims['D'].AsFloat;
            fE_min = Dims["E_min"].AsFloat;
            fE_max = Dims["E_max"].AsFloat;
            fL_min = Dims["L_min"].AsFloat;
            fL_max = Dims["L_max"].AsFloat;

            // The length comes from Parameter1 rather than from the row, and it is not limited to
            // L_min..L_max here.
            fL = Parameter1;

            // E rises one for one with L: with E_min 200, L_min 250 and L 300, E is 200 + 50 =
            // 250.
            fE = fE_min + (fL - fL_min);

            fD2 = Dims["D2"].AsFloat;
            fL1 = Dims["L1"].AsFloat;
            fL2 = Dims["L2"].AsFloat;
            fL4 = Dims["L4"].AsFloat;
            fS = Dims['S'].AsFloat;
            fD4 = Dims["D4"].AsFloat;
            fD1 = Dims["D1"].AsFloat;
            fH1 = Dims["H1"].AsFloat;
            fB1 = Dims["B1"].AsFloat;
            fB2 = Dims["B2"].AsFloat;
            fSG = Dims["SG"].AsFloat;
        }

        /// <summary>
        /// Builds the right half of the profile with y = 0 at the bottom end and x = 0 on the axis,
        /// and AddMirrorXLine mirrors each segment about p[0].x to draw the left half. Sections
        /// stack upward: D2 up to L1, then D, then the L4-high D4 collar, then the L2-high D1
        /// section, whose top p[14] lies at L - H1.
        /// </summary>
        protected override void GenerateElements()
        {
            base.GenerateElements();

            // All 19 points are used and marked below, so a new point needs a higher count.
            List<uTypes.Point2D> p = CreatePoints(19);
            int i;

            p[0].x = 0d;
            p[0].y = 0d;
            p[1].x = fD2 / 2d;
            p[1].y = 0d;
            p[2].x = p[1].x;
            p[2].y = fL1;
            p[3].x = 0d;
            p[3].y = p[2].y;

            p[4].x = fD / 2d;
            p[4].y = p[3].y;
            p[5].x = p[4].x;
            // Chosen so the sections above end exactly at L - H1: with L 300, H1 40, L2 30 and L4
            // 10 this is 220, p[8] is 230 and p[13] is 260.
            p[5].y = fL - fH1 - fL2 - fL4;
            p[6].x = 0d;
            p[6].y = p[5].y;

            p[7].x = fD4 / 2d;
            p[7].y = p[6].y;
            p[8].x = p[7].x;
            p[8].y = p[7].y + fL4;
            p[9].x = 0d;
            p[9].y = p[8].y;

            // The S-based vertical lines run from the collar top p[10] down to the collar bottom
            // p[11].
            p[10].x = 0.57735d * fS / 2d;
            p[10].y = p[9].y;
            p[11].x = p[10].x;
            p[11].y = p[6].y;

            p[12].x = fD1 / 2d;
            p[12].y = p[10].y;
            p[13].x = p[12].x;
            p[13].y = p[12].y + fL2;
            p[14].x = 0d;
            p[14].y = p[13].y;

            p[15].x = p[0].x;
            p[15].y = p[0].y - 20d;
            p[16].x = p[14].x;
            p[16].y = p[14].y + fH1 + fB1 / 2d + 20d;

            // The cross centre line sits at y = L, H1 above p[14]. Its half-length is B1/2 + 20 in
            // the front view and SG/2 + 20 in any other view.
            p[17].y = p[14].y + fH1;
            p[18].y = p[17].y;

            if (viewMode == Interface2D.Views.Front)
            {
                p[18].x = p[14].x + fB1 / 2d + 20d;
                p[17].x = p[14].x - fB1 / 2d - 20d;
            }
            else
            {
                p[18].x = p[14].x + fSG / 2d + 20d;
                p[17].x = p[14].x - fSG / 2d - 20d;
            }


            this.SetLayerColorLineTyp(LineTypes.FOR_PARTLINES);
            AddMirrorXLine(p[0], p[1], p[0].x);
            AddMirrorXLine(p[1], p[2], p[0].x);
            AddMirrorXLine(p[2], p[3], p[0].x);
            AddMirrorXLine(p[4], p[5], p[0].x);
            // Only one shoulder line is drawn at the collar bottom, and it reaches the wider of
            // D/2 and D4/2. When the two widths are equal, the D4 line is used.
            if (p[7].x < p[5].x)
                AddMirrorXLine(p[5], p[6], p[0].x);
            if (p[7].x >= p[5].x)
                AddMirrorXLine(p[6], p[7], p[0].x);
            AddMirrorXLine(p[7], p[8], p[0].x);
            AddMirrorXLine(p[8], p[9], p[0].x);
            AddMirrorXLine(p[10], p[11], p[0].x);
            AddMirrorXLine(p[12], p[13], p[0].x);

            uGelenkkopf.IGelenkkopf ch = uGelenkkopf.TGelenkkopf.Create
                (this.viewMode, p[14], 0d, fB1, fB2, fH1, fd3, fSG);
            fElements.Add((IDraw)ch);


            this.SetLayerColorLineTyp(LineTypes.FOR_CENTERLINES);
            AddLine(p[15], p[16]);
            AddLine(p[17], p[18]);

            // Each point is marked relative to p[6], the collar bottom on the axis.
            for (i = 0; i < p.Count; i++)
            {
                AddMarkPoint(p[6], p[i], "p" + i.ToString());
            }


        }


        #region Properties

        public double Nennlast
        {
            get { return fNennlast; }
        }

        public double Stossbrs_hub
        {
            get { return fStossbrs_hub; }
        }

        public double A
        {
            get { return fA; }
        }

        public double d3
        {
            get { return fd3; }
        }

        public double D
        {
            get { return fD; }
        }

        public double E_min
        {
            get { return fE_min; }
        }

        public double E_max
        {
            get { return fE_max; }
        }

        public double L_min
        {
            get { return fL_min; }
        }

        public double L_max
        {
            get { return fL_max; }
        }

        public double D2
        {
            get { return fD2; }
        }

        public double L1
        {
            get { return fL1; }
        }

        public double L2
        {
            get { return fL2; }
        }

        public double L4
        {
            get { return fL4; }
        }

        public double S
        {
            get { return fS; }
        }

        public double D4
        {
            get { return fD4; }
        }

        public double D1
        {
            get { return fD1; }
        }

        public double H1
        {
            get { return fH1; }
        }

        public double B1
        {
            get { return fB1; }
        }

        public double B2
        {
            get { return fB2; }
        }

        public double SG
        {
            get { return fSG; }
        }

        #endregion Properties

        #region Schnittstelle IPart_Dyn_E 

        /// <summary>
        /// Clamps the value to E_min..E_max, derives L with the same offset, and redraws. For
        /// example, with E_min 200 and L_min 250, a value of 260 gives L 310.
        /// </summary>
        public double E_Dyn
        {
            get { return E; }
            set
            {
                if (value > fE_max)
                    value = fE_max;

                if (value < fE_min)
                    value = fE_min;

                fE = value;

                fL = fL_min + (fE - fE_min);

                GenerateElements();
            }
        }


        #endregion

        #region Schnittstelle IPart_Dyn_L

        /// <summary>
        /// Clamps to L_min..L_max before E is derived. With L_max 400, a value of 500 becomes 400,
        /// and E becomes E_min + (400 - L_min).
        /// </summary>
        public double L
        {
            get { return fL; }
            set
            {
                if (value > fL_max)
                    value = fL_max;

                if (value < fL_min)
                    value = fL_min;

                fL = value;

                fE = fE_min + (fL - fL_min);

                GenerateElements();
            }
        }


        #endregion

        /// <summary>
        /// Accepts a type number only if it has six or more characters and starts with "33":
        /// "331200" passes, while "3312" and "341200" fail. Create applies the same test to
        /// Parameter.TypeNo and returns null when it fails.
        /// </summary>
        new public class Creator : PartCreatorBase, IPartCreatorFromType
        {
            public override bool IsResponsibleFor(string PartNo)
            {
                if (PartNo.Length < 6) return false;
                return (PartNo.StartsWith("33"));
            }

            public IPart Create(IPartFactory PartFactory, ICreateParameter Parameter)
            {
                if (!IsResponsibleFor(Parameter.TypeNo)) return null;

                return new TTyp33(PartFactory, Parameter);
            }

        }


    }
}
