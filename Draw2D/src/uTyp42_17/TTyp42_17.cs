/*
 * Draws one part in two views, front and side, from a table of named dimensions. The nested
 * Creator accepts matching part numbers and builds the part. MapDimsToProperties copies the
 * dimension values into fields, and GenerateElements works out every point from those fields. Both
 * views share one sloped line that is worked out first: the line through pMIN2 and pMIN1, shifted
 * sideways by the wall thickness S. Its height at x = pMIN2.x − S sets an edge in each view. Every
 * mark point is labelled relative to one reference point below the origin.
 */
using System;
using uTypes;
using Draw2D;
using uIntTyp42_17;
using uPart;


namespace uTyp42_17
{
    public class TTyp42_17 : TPart, IDraw, uPartInterfaces.IPart, IDebug, ITyp42_17
    {
        #region TTyp42_17: class creation

        public class Creator : PartCreatorBase, IPartCreatorFromType
        {
            /// <summary>
            /// Accepts only numbers of at least six characters that begin with "42" and have "17"
            /// at positions 4 and 5. The length check keeps Substring(4, 2) in range. Example:
            /// "420017" passes, "421718" fails on its last pair and "42017" fails on length.
            /// </summary>
            public override bool IsResponsibleFor(string PartNo)
            {
                if (PartNo.Length < 6) return false;
                if (!PartNo.StartsWith("42")) return false;
                return (PartNo.Substring(4, 2) == "17");
            }

            /// <summary>
            /// Repeats the responsibility check on the parameter's type number, so any number
            /// IsResponsibleFor rejects yields null instead of a part.
            /// </summary>
            public uPartInterfaces.IPart Create(IPartFactory PartFactory, ICreateParameter Parameter)
            {
                if (!IsResponsibleFor(Parameter.TypeNo)) return null;
                return new TTyp42_17(PartFactory, Parameter);
            }
        }

        #endregion

        /// <summary>
        /// Dimension values set by MapDimsToProperties. GenerateElements reads them, together with
        /// the inherited fE, to place every point.
        /// </summary>
        double fDA;
        double fB;
        double fG;
        double fF;
        double fS;
        double fA;
        double ft;

        #region TTyp42_17: override properties

        protected override string TableName { get { return "Typ4217"; } }

        #endregion

        #region TTyp42_17: public properties

        public double DA { get { return fDA; } }
        public double B { get { return fB; } }
        public double G { get { return fG; } }
        public double F { get { return fF; } }
        public double S { get { return fS; } }
        public double A { get { return fA; } }
        public double t { get { return ft; } }
        #endregion

        #region TTyp42_17: constructors

        /// <summary>
        /// Private, so outside this class instances come only from Creator.Create, which checks the
        /// type number first.
        /// </summary>
        private TTyp42_17(IPartFactory PartFactory, ICreateParameter Parameter)
            : base(PartFactory, Parameter)
        {
        }
        #endregion
        #region TTyp42_17: dim mapping

        /// <summary>
        /// Reads each entry by its string or single-character key. fTypeNo and fE are inherited
        /// fields that are set here. This must run before GenerateElements, which uses the fields
        /// and does not reread Dims.
        /// </summary>
        protected override void MapDimsToProperties()
        {
            fTypeNo = Dims["Typ"].AsString;
            fE = Dims['E'].AsFloat;
            fDA = Dims["DA"].AsFloat;
            fB = Dims['B'].AsFloat;
            fG = Dims['G'].AsFloat;
            fF = Dims['F'].AsFloat;
            fS = Dims['S'].AsFloat;
            fA = Dims['A'].AsFloat;
            ft = Dims['t'].AsFloat;
        }
        #endregion

        /// <summary>
        /// Calls the base first, then computes the shared construction points. It draws the front
        /// view for Views.Front and the side view for every other view mode.
        /// </summary>
        protected override void GenerateElements()
        {
            base.GenerateElements();

            Point2D pBasis;
            Point2D p;
            Point2D p0;
            Point2D p1;
            Point2D p2;
            Point2D p3;
            Point2D p4;
            Point2D p5;
            Point2D p6;
            Point2D p7;
            Point2D p8;
            Point2D p9;
            Point2D p10;
            Point2D p11;
            Point2D p12;
            Point2D p13;
            Point2D p14;
            Point2D p15;
            Point2D p16;
            Point2D p17;
            Point2D p18;
            Point2D p19;
            Point2D p20;
            Point2D p21;
            Point2D p22;
            Point2D p23;
            Point2D p24;
            Point2D p25;
            Point2D p26;
            Point2D p27;
            Point2D p28;
            Point2D p29;
            Point2D p30;
            Point2D p31;

            Point2D p50;
            Point2D p51;
            Point2D p52;
            Point2D p53;
            Point2D p54;
            Point2D p55;

            Point2D pMIN1;
            Point2D pMIN2;
            Point2D pP00;

            double m1;
            double t1;

            pBasis = new Point2D(0,0);

            pMIN1 = new Point2D(0,0);

            // Example with E=100, B=60, S=5, A=40, DA=50, F=30, G=10: pMIN1 = (−20, −45) and pMIN2
            // = (−30, −70).
            pMIN1.y = (-fE + fB - fS);
            pMIN1.x = -fA / 2;

            pMIN2 = new Point2D(0, 0);
            pMIN2.x = (-fDA / 2) - fS;
            pMIN2.y = pMIN1.y - fF + fG / 2;
            // Slope of the line from pMIN2 to pMIN1. The two x values must differ, which means A/2
            // must not equal DA/2+S. Example: (−45+70)/(−20+30) = 2.5.
            m1 = ((pMIN1.y - pMIN2.y) / (pMIN1.x - pMIN2.x));

            pP00 = new Point2D(0, 0);
            // Moves pMIN2 a distance S along the line's normal, because atan(m1)+π/2 turns the
            // line direction by a right angle. Example: the angle is about 2.761 rad, so pP00 ≈
            // (−34.64, −68.14).
            pP00.x = pMIN2.x + fS * System.Math.Cos((Math.PI / 2) + System.Math.Atan(m1));
            pP00.y = pMIN2.y + fS * System.Math.Sin((Math.PI / 2) + System.Math.Atan(m1));

            // Intercept of the parallel line through pP00, which is the pMIN2–pMIN1 line shifted
            // by S. Example: t1 ≈ 18.46, against 5 for the unshifted line, a gap of S·√(1+m1²) ≈
            // 13.46.
            t1 = (pP00.y - m1 * pP00.x);

            // p0 and p13 are the ends of the shifted line. p0 sits at x = pMIN2.x − S (example
            // (−35, −69.04)). p13 sits at y = pMIN1.y + S, solved for x, which needs m1 ≠ 0
            // (example (−23.38, −40)).
            p0 = new Point2D(0, 0);
            p0.x = pMIN2.x - fS;
            p0.y = m1 * p0.x + t1;

            p13 = new Point2D(0, 0);
            p13.y = pMIN1.y + fS;

            p13.x = ((p13.y - t1) / m1);

            // Common reference point passed to every AddMarkPoint call, at E/2 below the origin.
            p =new Point2D(0,0);
            p.x = pBasis.x;
            p.y = pBasis.y - fE / 2;
            AddMarkPoint(p, pBasis, "pBasis");

            if (viewMode == Interface2D.Views.Front)
            {

                p1 = new Point2D(0, 0);
                p2 = new Point2D(0, 0);
                p3 = new Point2D(0, 0);
                p4 = new Point2D(0, 0);
                p5 = new Point2D(0, 0);
                p6 = new Point2D(0, 0);
                p7 = new Point2D(0, 0);
                p8 = new Point2D(0, 0);
                p10 = new Point2D(0, 0);
                p11 = new Point2D(0, 0);
                p14 = new Point2D(0, 0);
                p15 = new Point2D(0, 0);
                p16 = new Point2D(0, 0);
                p17 = new Point2D(0, 0);
                p18 = new Point2D(0, 0);
                p19 = new Point2D(0, 0);
                p20 = new Point2D(0, 0);
                p21 = new Point2D(0, 0);
                p22 = new Point2D(0, 0);
                p23 = new Point2D(0, 0);
                p24 = new Point2D(0, 0);
                p25 = new Point2D(0, 0);
                p26 = new Point2D(0, 0);
                p27 = new Point2D(0, 0);
                p28 = new Point2D(0, 0);
                p29 = new Point2D(0, 0);
                p30 = new Point2D(0, 0);
                p31 = new Point2D(0, 0);
                p50 = new Point2D(0, 0);
                p51 = new Point2D(0, 0);
                p52 = new Point2D(0, 0);
                p53 = new Point2D(0, 0);
                p54 = new Point2D(0, 0);
                p55 = new Point2D(0, 0);
                p9 = new Point2D(0, 0);

                // p1 lies 2G below pMIN2, at the same x as p2. p4, p5 and p6 reflect p3, p2 and p1
                // across x = 0.
                p1.x = pMIN2.x - fS;
                p1.y = pMIN2.y - 2 * fG;

                // p2 and p3 take the shifted-line points computed before the branch, so changing
                // p0 or p13 there moves this outline.
                p2 = p0;
                p3 = p13;
                p4.x = -p3.x;
                p4.y = p3.y;
                p5.x = -p2.x;
                p5.y = p2.y;
                p6.x = p5.x;
                p6.y = p1.y;
                // p7 lands at x = −pMIN2.x, directly under p8. The closed loop from p1 to p14
                // therefore runs up the outer edge and across the top, then back along an inner
                // edge S inside, forming a band of thickness S.
                p7.x = p6.x - fS;
                p7.y = p6.y;


                p8.x = -pMIN2.x;
                p8.y = pMIN2.y;
                p9.x = -pMIN1.x;
                p9.y = pMIN1.y;
                p10 = pMIN1;

                p11 = pMIN2;
                p14.x = p11.x;
                p14.y = p1.y;

                // Left bore wall, from the base line y = −E up to pMIN2's height. p16 falls
                // exactly on pMIN2, and p17 is S to the right of it at x = −DA/2.
                p15.x = pBasis.x - fDA / 2 - fS;
                p15.y = pBasis.y - fE;

                p16.x = p15.x;
                p16.y = p15.y + fB - fS - fF + fG / 2;
                p17.x = p16.x + fS;
                p17.y = p16.y;
                p18.x = p17.x;
                p18.y = p15.y;

                p19.x = pBasis.x;
                p19.y = p15.y;

                // Right-hand counterparts, built from +DA/2 rather than mirrored; p22 lies S
                // outside p21.
                p20.x = pBasis.x + fDA / 2;
                p20.y = p18.y;


                p21.x = p20.x;
                p21.y = p16.y;
                p22.x = p21.x + fS;
                p22.y = p21.y;
                p23.x = p22.x;
                p23.y = p18.y;

                // Two horizontals G apart across the bore, the upper one G/2 below pMIN2's height.
                // Example: y = −75 and y = −85.
                p24.x = p17.x;
                p24.y = p18.y + fB - fS - fF;
                p25.x = p24.x;
                p25.y = p24.y - fG;

                p26.x = p20.x;
                p26.y = p24.y;

                p27.x = p26.x;
                p27.y = p25.y;

                p28.x = p1.x;
                p28.y = p24.y;

                // p28 to p31 form a step G wide, outward from the outer edge, between the heights
                // of p24 and p25. AddMirrorXLine draws it on the right as well.
                p29.x = p28.x - fG;
                p29.y = p28.y;
                p30.x = p29.x;
                p30.y = p25.y;
                p31.x = p28.x;
                p31.y = p30.y;

                // Each centerline runs a fixed 20 past the outline. The vertical axis goes from
                // above p3 to below the outer arc, one horizontal passes through p19, and another
                // runs midway between p24 and p25 (p54.y = p24.y − G/2).
                p50.x = pBasis.x;
                p50.y = p3.y + 20;

                p51.x = pBasis.x;
                p51.y = p19.y - fDA / 2 - fS - 20;

                p52.x = p15.x - 20;
                p52.y = p15.y;

                p53.x = p23.x + 20;
                p53.y = p23.y;

                p54.x = p29.x - 20;
                p54.y = p29.y - fG / 2;

                // Reflects p54 about the vertical through pBasis: x = 2·pBasis.x − p54.x.
                p55.x = pBasis.x + (pBasis.x - p54.x);
                p55.y = p54.y;

                // ******************** Set layers line types ************************* 

                SetLayerColorLineTyp(LineTypes.FOR_PARTLINES);

                // ******************** Add parts lines ***************************** 

                AddLine(p1, p2);
                AddLine(p2, p3);
                AddLine(p3, p4);
                AddLine(p4, p5);
                AddLine(p5, p6);
                AddLine(p6, p7);
                AddLine(p7, p8);
                AddLine(p8, p9);
                AddLine(p9, p10);
                AddLine(p10, p11);
                AddLine(p11, p14);
                AddLine(p14, p1);
                AddLine(p15, p16);
                AddLine(p16, p17);
                AddLine(p17, p18);
                AddLine(p20, p21);
                AddLine(p21, p22);
                AddLine(p22, p23);
                // Half-circles of radius DA/2 and DA/2+S around p19, from π to 0. They join p18 to
                // p20 and p15 to p23.
                AddArc(p19, fDA / 2, Math.PI, 0);
                AddArc(p19, fDA / 2 + fS, Math.PI, 0);
                AddLine(p24, p26);
                AddLine(p25, p27);
                AddMirrorXLine(p28, p29, pBasis.x);
                AddMirrorXLine(p29, p30, pBasis.x);
                AddMirrorXLine(p30, p31, pBasis.x);

                SetLayerColorLineTyp(LineTypes.FOR_CENTERLINES);

                AddLine(p50, p51);
                AddLine(p52, p53);
                AddLine(p54, p55);

                // ******************** Add information points ***************************

                AddMarkPoint(p, p1, "p0");
                // Labels come from the string, not the variable name; for example p2 is shown as
                // "p1" and p19 as "pM1".
                AddMarkPoint(p, p2, "p1");
                AddMarkPoint(p, p3, "p2");
                AddMarkPoint(p, p4, "p3");
                AddMarkPoint(p, p5, "p4");
                AddMarkPoint(p, p6, "p5");
                AddMarkPoint(p, p7, "p6");
                AddMarkPoint(p, p8, "p7");
                AddMarkPoint(p, p9, "p8");
                AddMarkPoint(p, p10, "p9");
                AddMarkPoint(p, p11, "p10");
                AddMarkPoint(p, p14, "p11");
                AddMarkPoint(p, p15, "p13");
                AddMarkPoint(p, p16, "p14");
                AddMarkPoint(p, p17, "p15");
                AddMarkPoint(p, p18, "p16");
                AddMarkPoint(p, p20, "p17");
                AddMarkPoint(p, p21, "p18");
                AddMarkPoint(p, p22, "p19");
                AddMarkPoint(p, p23, "p20");
                AddMarkPoint(p, p24, "p21");
                AddMarkPoint(p, p25, "p22");
                AddMarkPoint(p, p26, "p23");
                AddMarkPoint(p, p27, "p24");
                AddMarkPoint(p, p28, "p25");
                AddMarkPoint(p, p29, "p26");
                AddMarkPoint(p, p30, "p27");
                AddMarkPoint(p, p31, "p28");
                AddMarkPoint(p, p19, "pM1");

                AddMarkPoint(p, p50, "p50");
                AddMarkPoint(p, p51, "p51");
                AddMarkPoint(p, p52, "p52");
                AddMarkPoint(p, p53, "p53");
                AddMarkPoint(p, p54, "p54");
                AddMarkPoint(p, p55, "p55");

            }
            else
            {
                // Side view: a strip of width t centred on x = 0. Each half is built on the right
                // and mirrored. p2 takes the shifted line's height at x = pMIN2.x − S, which
                // matches p0 in the front view (example −69.04).
                p2 = new Point2D(pBasis.x, m1 * (pMIN2.x - fS) + t1);
                p0 = new Point2D(pBasis.x, pBasis.y - fE + fB);
                p1 = new Point2D(p0.x + ft / 2, p0.y);

                p6 = new Point2D(p1.x, pBasis.y - fE - fDA / 2 - fS);
                p7 = new Point2D(p0.x, p6.y);
                // p12 sits at pMIN2.y − 2G, the front view's p1 height. p8 lies G above it, level
                // with the midline between the front view's two bore lines, and a circle of
                // diameter G is drawn there. Example: p12.y = −90, p8.y = −80.
                p12 = new Point2D(pBasis.x, pBasis.y - fE + fB - fS - fF - fG - fG / 2);
                p13 = new Point2D(p1.x, p12.y);
                p5 = new Point2D(p1.x, p2.y);
                p8 = new Point2D(p0.x, p12.y + fG);

                //Centerlines
                p9 = new Point2D(p0.x, p0.y + 20);
                // Centerlines: a vertical through x = 0 reaching 20 past the top and bottom, a
                // horizontal at y = −E reaching 20 past half of t, and a horizontal through p8
                // spanning ±G.
                p10 = new Point2D(p0.x, p6.y - 20);
                p3 = new Point2D(pBasis.x - (ft / 2 + 20), pBasis.y - fE);
                p4 = new Point2D(pBasis.x + (ft / 2 + 20), p3.y);
                p11 = new Point2D(p8.x - fG, p8.y);
                p14 = new Point2D(p8.x + fG, p11.y);

                // ******************** Set layers line types ************************* 

                SetLayerColorLineTyp(LineTypes.FOR_PARTLINES);
           

                // ******************** Add parts lines ***************************** 

                AddMirrorXLine(p0, p1, pBasis.x);
                AddMirrorXLine(p1, p6, pBasis.x);
                AddMirrorXLine(p6, p7, pBasis.x);

                AddMirrorXLine(p2, p5, pBasis.x);
                AddMirrorXLine(p12, p13, pBasis.x);
          
                AddCircle(p8, fG / 2);

                SetLayerColorLineTyp(LineTypes.FOR_CENTERLINES);

                AddLine(p9, p10);
                AddLine(p3, p4);
                AddLine(p11, p14); 

                // ******************** Add information points ***************************

                AddMarkPoint(p, p0, "p0");
                AddMarkPoint(p, p1, "p1");
                AddMarkPoint(p, p6, "p2");
                AddMarkPoint(p, p7, "p3");
                AddMarkPoint(p, p2, "p4");
                AddMarkPoint(p, p5, "p5");
                AddMarkPoint(p, p12, "p6");
                AddMarkPoint(p, p13, "p7");
                AddMarkPoint(p, p8, "pM1");

                AddMarkPoint(p, p9, "p50");
                AddMarkPoint(p, p10, "p51");
                AddMarkPoint(p, p3, "p52");
                AddMarkPoint(p, p4, "p53");
                AddMarkPoint(p, p11, "p54");
                AddMarkPoint(p, p14, "p55");
            }
        }
    }
}
