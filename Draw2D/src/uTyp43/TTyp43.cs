/*
 * Draws one part in a front view and a side view from named dimensions. The nested Creator accepts
 * type numbers starting with "43". MapDimsToProperties copies the values into fields, and
 * GenerateElements turns them into lines, arcs, circles and labelled mark points. In the front
 * view, one helper computes arc centres and angles from the radii around pM1. A second helper
 * produces counterpart points relative to pM1. Many outlines are built on the left and mirrored
 * about x = 0.
 */
using System;
using uTypes;
using Draw2D;
using uIntTyp43;

namespace uTyp43
{
    public class TTyp43 : uPart.TPart, IDraw, uPartInterfaces.IPart, IDebug, ITyp43
    {
        #region TTyp43: class creation

        public class Creator : PartCreatorBase, IPartCreatorFromType
        {
            /// <summary>
            /// Requires at least six characters and the prefix "43", and checks nothing else.
            /// "430000" and "43ABCD" both pass, while "43" fails on length.
            /// </summary>
            public override bool IsResponsibleFor(string PartNo)
            {
                if (PartNo.Length < 6) return false;
                return PartNo.StartsWith("43");
            }

            /// <summary>
            /// Returns null instead of a part for any type number that IsResponsibleFor rejects.
            /// </summary>
            public uPartInterfaces.IPart Create(IPartFactory PartFactory, ICreateParameter Parameter)
            {
                if (!IsResponsibleFor(Parameter.TypeNo)) return null;
                return new TTyp43(PartFactory, Parameter);
            }
        }

        #endregion

        double fDa;	// Rohrdurchmesser außen
        double fA;	// Abstand Zuleitung zu Rohrende
        double fB;	// Abstand Zuleitung zu Nippelmitte
        double fS;  // Wanddicke
        double fC;	// Gesamtaufbaulänge B+C entspricht Abstand Mantelmitte zu Nippelmitte
        double fC1; // Schraudenmantellänge

        double fD1;	// Innendurchmesser
        double fD2;	// Nutbreite
        double fF;	// Abstand Nippel zu Nippel
        double fR;	// Bogenradius

        #region TTyp43: public properties

        public double Da { get { return fDa; } }
        public double A { get { return fA; } }
        public double B { get { return fB; } }
        public double S { get { return fS; } }
        public double C { get { return fC; } }
        public double C1 { get { return fC1; } }
        public double D1 { get { return fD1; } }
        public double D2 { get { return fD2; } }
        public double F { get { return fF; } }
        public double R { get { return fR; } }
        #endregion

        #region TTyp43: constructors

        /// <summary>
        /// Private, so outside this class instances come only from Creator.Create.
        /// </summary>
        private TTyp43(IPartFactory PartFactory, ICreateParameter Parameter)
            : base(PartFactory, Parameter)
        {
        }
        #endregion

        #region TTyp43: tools

        /// <summary>
        /// Keys are strings or single characters. fTypeNo and fE are inherited fields set here.
        /// GenerateElements reads these fields, so this must run first.
        /// </summary>
        protected override void MapDimsToProperties()
        {
            fTypeNo = Dims["Typ"].AsString;
            fE = Dims['E'].AsFloat;

            fDa = Dims["Da"].AsFloat;
            fA = Dims['A'].AsFloat;
            fB = Dims['B'].AsFloat;
            fS = Dims['S'].AsFloat;
            fC = Dims['C'].AsFloat;
            fC1 = Dims["C1"].AsFloat;

            fD1 = Dims["D1"].AsFloat;
            fD2 = Dims["D2"].AsFloat;
            fF = Dims['F'].AsFloat;
            fR = Dims['R'].AsFloat;
        }

        /// <summary>
        /// Calls the base, then draws the front view for Views.Front and the side view for any
        /// other mode. Both branches put p0 at (0,0) and use p = (0, −E/2) as the reference for
        /// every mark.
        /// </summary>
        protected override void GenerateElements()
        {
            base.GenerateElements();

            Point2D p0 = new Point2D(); // Basispunkt
            Point2D p1 = new Point2D();
            Point2D p2 = new Point2D();
            Point2D p3 = new Point2D();
            Point2D p4 = new Point2D();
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
            Point2D pM1 = new Point2D();
            Point2D pM2 = new Point2D(); // Kreismittelpunkt mittlerer Bogen innen
            Point2D pM3 = new Point2D(); // Kreismittelpunkt mittlerer Bogen außen
            Point2D p30 = new Point2D();
            Point2D p31 = new Point2D();
            Point2D p32 = new Point2D();
            Point2D p33 = new Point2D();
            Point2D p34 = new Point2D();
            Point2D p35 = new Point2D();
            Point2D p36 = new Point2D();
            Point2D p37 = new Point2D();
            Point2D p38 = new Point2D();
            Point2D p39 = new Point2D();
            Point2D p40 = new Point2D();
            Point2D p41 = new Point2D();
            Point2D p42 = new Point2D();
            Point2D p43 = new Point2D();
            Point2D p44 = new Point2D();
            Point2D p45 = new Point2D();
            Point2D p46 = new Point2D();
            Point2D p47 = new Point2D();
            Point2D pM2S = new Point2D();
            Point2D pM3S = new Point2D();

            double Beta0 = 0;
            double Beta1 = 0;
            double Beta2 = 0;
            double Beta22 = 0;

            Point2D p = new Point2D();

            if (viewMode == Interface2D.Views.Front)
            {
                p0.x = 0;
                p0.y = 0;

                p.x = p0.x;
                p.y = p0.y - fE / 2;
                AddMarkPoint(p, p0, "pBasis");

                // pM1 = (0, −E) is the centre of the ring arcs. p2, p3, p9 and p12 are the top and
                // bottom corners of the left wall, whose faces lie at x = −F/2 and −F/2 − S.
                // Example with F=80, S=4, C=50, E=100, A=30, C1=20: p2 = (−40, 50), p3 = (−44,
                // 50), p9 = (−40, −150).
                pM1.x = p0.x;
                pM1.y = p0.y - fE;

                p2.x = p0.x - fF / 2;
                p2.y = p0.y + fC;

                p3.x = p2.x - fS;
                p3.y = p2.y;

                p9.x = p2.x;
                p9.y = pM1.y - fA - fC1;

                p12.x = p9.x - fS;
                p12.y = p9.y;

                // pM2 and pM3 are preset R left of p3 at y = 0, then passed by ref with pM1 and
                // two radii. Their results become arc centres and the angles Beta0, Beta1 and
                // Beta22. pM2 pairs ring radius Da/2 with R+S; pM3 pairs Da/2+S with R.
                pM2.x = p3.x - fR;
                pM2.y = 0;
                calcUnit.calcUnit.GetKreisMittelpktUndWinkel(pM1, fDa / 2.0, fR + fS, ref pM2, ref Beta0, ref Beta2);
                pM3.x = p3.x - fR;
                pM3.y = 0;
                calcUnit.calcUnit.GetKreisMittelpktUndWinkel(pM1, fDa / 2.0 + fS, fR, ref pM3, ref Beta1, ref Beta22);

                // The upper wall lines stop at the height the helper gave pM2, and the lower ones
                // at pM3S's height, so these y values depend on the helper calls above.
                p1.x = p2.x;
                p1.y = pM2.y;
                p4.x = p3.x;
                p4.y = pM2.y;
                // Counterparts of pM2 and pM3 relative to pM1. They serve as centres for the arcs
                // drawn at the lower wall ends.
                calcUnit.calcUnit.GetSpiegelXPunkt(pM1, pM2, ref pM2S);
                calcUnit.calcUnit.GetSpiegelXPunkt(pM1, pM3, ref pM3S);

                p8.x = p9.x;
                p8.y = pM3S.y;
                p14.x = p12.x;
                p14.y = pM3S.y;

                // Open square of side D1 centred on y = 0, with its open side at x = p3.x. Only
                // three of its edges are drawn.
                p30.x = p3.x;
                p30.y = p0.y + fD1 / 2.0;
                p31.x = p30.x - fD1;
                p31.y = p30.y;
                p32.x = p31.x;
                p32.y = p31.y - fD1;
                p33.x = p30.x;
                p33.y = p32.y;
                p34.x = p2.x;
                p34.y = p30.y;
                // Taking Abs of p2.x places p35 at the reflection of p34 across x = 0, for example
                // −40 and 40 when F = 80. AddMirrorYLine repeats this line at y = −D1/2.
                p35.x = p0.x + System.Math.Abs(p2.x - p0.x);
                p35.y = p34.y;

                p36.x = p30.x;
                // Same shape with side D2, centred at y = −E + A. Its line p40–p41 is mirrored
                // about that height.
                p36.y = p0.y - fE + fA + fD2 / 2.0;
                p37.x = p36.x - fD2;
                p37.y = p36.y;
                p38.x = p37.x;
                p38.y = p37.y - fD2;
                p39.x = p36.x;
                p39.y = p38.y;
                p40.x = p34.x;
                p40.y = p36.y;
                p41.x = p35.x;
                p41.y = p40.y;

                // The helper's counterparts of p36 to p41 relative to pM1, so the D2 shape appears
                // a second time. p46–p47 is mirrored about the mean of p42's and p45's heights.
                calcUnit.calcUnit.GetSpiegelXPunkt(pM1, p36, ref p42);
                calcUnit.calcUnit.GetSpiegelXPunkt(pM1, p37, ref p43);
                calcUnit.calcUnit.GetSpiegelXPunkt(pM1, p38, ref p44);
                calcUnit.calcUnit.GetSpiegelXPunkt(pM1, p39, ref p45);
                calcUnit.calcUnit.GetSpiegelXPunkt(pM1, p40, ref p46);
                calcUnit.calcUnit.GetSpiegelXPunkt(pM1, p41, ref p47);

                // Centerline ends sit a fixed 20 past the outline: vertically beyond p3 and p9,
                // and horizontally beyond the D1 groove and the outer ring. p18–p19 at −E + A is
                // also mirrored about pM1.y.
                p6.x = p0.x;
                p6.y = p3.y + 20.0;
                p7.x = p0.x;
                p7.y = p9.y - 20.0;

                p16.x = p31.x - 20.0;
                p16.y = p0.y;
                p17.x = p0.x + System.Math.Abs(p16.x - p0.x);
                p17.y = p16.y;
                p18.x = p16.x;
                p18.y = p0.y - fE + fA;
                p19.x = p17.x;
                p19.y = p18.y;

                p20.x = pM1.x - fDa / 2.0 - fS - 20.0;
                p20.y = pM1.y;
                p21.x = pM1.x + fDa / 2.0 + fS + 20;
                p21.y = p20.y;

                SetLayerColorLineTyp(LineTypes.FOR_PARTLINES);

                // Ring arcs run from Beta to 2π − Beta (6.283… is 2π), so their angles are
                // symmetric about 0. Example: Beta1 = 0.5 gives 0.5 to 5.783. Each arc is also
                // mirrored about x = p0.x.
                AddMirrorXArc(pM1, fDa / 2.0 + fS, Beta1, (6.2831853071795862 - Beta1), p0.x);
                AddMirrorXArc(pM1, fDa / 2.0, Beta0, (6.2831853071795862 - Beta0), p0.x);
                // Arcs at pM2 and pM3 run from Beta22 to 0, and those at pM2S and pM3S from 0 to
                // 2π − Beta22, the same angles reflected. All four use Beta22 from the second
                // helper call.
                AddMirrorXArc(pM2, fR + fS, Beta22, 0, p0.x);
                AddMirrorXArc(pM3, fR, Beta22, 0, p0.x);
                AddMirrorXArc(pM2S, fR + fS, 0, (6.2831853071795862 - Beta22), p0.x);
                AddMirrorXArc(pM3S, fR, 0, (6.2831853071795862 - Beta22), p0.x);

                AddMirrorXLine(p1, p2, p0.x);
                AddMirrorXLine(p2, p3, p0.x);
                AddMirrorXLine(p3, p4, p0.x);
                AddMirrorXLine(p8, p9, p0.x);
                AddMirrorXLine(p9, p12, p0.x);
                AddMirrorXLine(p12, p14, p0.x);
                AddMirrorXLine(p30, p31, p0.x);
                AddMirrorXLine(p31, p32, p0.x);
                AddMirrorXLine(p32, p33, p0.x);
                AddMirrorYLine(p34, p35, p0.y);
                AddMirrorXLine(p36, p37, p0.x);
                AddMirrorXLine(p37, p38, p0.x);
                AddMirrorXLine(p38, p39, p0.x);
                AddMirrorYLine(p40, p41, p18.y);
                AddMirrorXLine(p42, p43, p0.x);
                AddMirrorXLine(p43, p44, p0.x);
                AddMirrorXLine(p44, p45, p0.x);
                AddMirrorYLine(p46, p47, ((p42.y + p45.y) / 2.0));

                SetLayerColorLineTyp(LineTypes.FOR_CENTERLINES);

                AddMirrorYLine(p18, p19, pM1.y);
                AddLine(p16, p17);
                AddLine(p20, p21);
                AddLine(p6, p7);

                AddMarkPoint(p, p2, "p4");
                AddMarkPoint(p, p1, "p5");
                AddMarkPoint(p, p3, "p6");
                AddMarkPoint(p, p4, "p7");
                AddMarkPoint(p, p6, "p8");
                AddMarkPoint(p, p7, "p9");
                AddMarkPoint(p, p9, "p12");
                AddMarkPoint(p, p8, "p13");
                AddMarkPoint(p, p12, "p14");
                AddMarkPoint(p, p14, "p15");
                AddMarkPoint(p, p16, "p16");
                AddMarkPoint(p, p17, "p17");
                AddMarkPoint(p, p18, "p18");
                AddMarkPoint(p, p19, "p19");
                AddMarkPoint(p, p20, "p20");
                AddMarkPoint(p, p21, "p21");

                AddMarkPoint(p, pM1, "pM1");
                AddMarkPoint(p, pM2, "pM2");
                AddMarkPoint(p, pM3, "pM3");
                AddMarkPoint(p, pM2S, "pM2S");
                AddMarkPoint(p, pM3S, "pM3S");

                AddMarkPoint(p, p30, "p30");
                AddMarkPoint(p, p31, "p31");
                AddMarkPoint(p, p32, "p32");
                AddMarkPoint(p, p33, "p33");
                AddMarkPoint(p, p34, "p34");
                AddMarkPoint(p, p35, "p35");
                AddMarkPoint(p, p36, "p36");
                AddMarkPoint(p, p37, "p37");
                AddMarkPoint(p, p38, "p38");
                AddMarkPoint(p, p39, "p39");
                AddMarkPoint(p, p40, "p40");
                AddMarkPoint(p, p41, "p41");
                AddMarkPoint(p, p42, "p42");
                AddMarkPoint(p, p43, "p43");
                AddMarkPoint(p, p44, "p44");
                AddMarkPoint(p, p45, "p45");
                AddMarkPoint(p, p46, "p46");
                AddMarkPoint(p, p47, "p47");
            }
            else
            {
                // Side view: three centres on x = 0. pM2 is at the origin, and pM1 and pM3 lie A
                // above and A below y = −E. Example with E=100, A=30: y = −70, 0 and −130.
                p0.x = 0;
                p0.y = 0;
                p.x = p0.x;
                p.y = p0.y - fE / 2;
                AddMarkPoint(p, p0, "pBasis");

                pM1.x = p0.x;
                pM1.y = p0.y - fE + fA;
                pM2.x = p0.x;
                pM2.y = p0.y;
                pM3.x = p0.x;
                pM3.y = p0.y - fE - fA;

                // Rectangle B wide, centred on x = 0, from −E − A − C1 up to C, drawn as four
                // plain lines.
                p1.x = p0.x + fB / 2;
                p1.y = p0.y - fE - fA - fC1;
                p2.x = p1.x;
                p2.y = p0.y + fC;
                p3.x = p2.x - fB;
                p3.y = p2.y;
                p4.x = p3.x;
                p4.y = p1.y;

                p7.x = p0.x - (fB / 2) - 20.0;
                p7.y = p0.y - fE;
                p8.x = p0.x + (fB / 2) + 20;
                p8.y = p7.y;

                // Crosses reach D2 each way from pM1 and D1 each way from pM2, while the circles
                // use half those values as radius. Mirroring the pM1 cross about y = −E places a
                // copy on pM3.
                p9.x = pM1.x;
                p9.y = pM1.y + fD2;
                p10.x = pM1.x;
                p10.y = pM1.y - fD2;
                p11.x = pM1.x - fD2;
                p11.y = pM1.y;
                p12.x = pM1.x + fD2;
                p12.y = pM1.y;

                p13.x = pM2.x + fD1;
                p13.y = pM2.y;
                p14.x = pM2.x - fD1;
                p14.y = pM2.y;
                p15.x = pM2.x;
                p15.y = pM2.y - fD1;
                p16.x = pM2.x;
                p16.y = pM2.y + fD1;

                SetLayerColorLineTyp(LineTypes.FOR_PARTLINES);

                AddLine(p1, p2);
                AddLine(p2, p3);
                AddLine(p3, p4);
                AddLine(p4, p1);
                AddCircle(pM1, (fD2 / 2));
                AddCircle(pM2, (fD1 / 2));
                AddCircle(pM3, (fD2 / 2));

                SetLayerColorLineTyp(LineTypes.FOR_CENTERLINES);

                AddLine(p7, p8);
                AddMirrorYLine(p9, p10, p7.y);
                AddMirrorYLine(p11, p12, p7.y);

                AddLine(p11, p12);
                AddLine(p13, p14);
                AddLine(p15, p16);
                // Labels come from the string, not the variable name; for example p7 is shown as
                // "p9".
                AddMarkPoint(p, p1, "p1");
                AddMarkPoint(p, p2, "p2");
                AddMarkPoint(p, p3, "p3");
                AddMarkPoint(p, p4, "p4");
                AddMarkPoint(p, p7, "p9");
                AddMarkPoint(p, p8, "p10");
                AddMarkPoint(p, p9, "p11");
                AddMarkPoint(p, p10, "p12");
                AddMarkPoint(p, p11, "p13");
                AddMarkPoint(p, p12, "p14");
                AddMarkPoint(p, p13, "p15");
                AddMarkPoint(p, p14, "p16");
                AddMarkPoint(p, p15, "p17");
                AddMarkPoint(p, p16, "p18");
                AddMarkPoint(p, pM1, "pM1");
                AddMarkPoint(p, pM2, "pM2");
                AddMarkPoint(p, pM3, "pM3");
            }

        }
        #endregion

    }
}
