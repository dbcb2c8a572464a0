/*
 * Describes a part whose type number begins with "70". The nested Creator accepts such numbers and
 * builds a TTyp70. MapDimsToProperties copies the named dimensions from Dims into fields, which
 * the read-only properties expose. GenerateElements picks radii, heights and a convex or concave
 * form from Variante, the current view and one digit of the type number, then hands them to
 * GenerateForm, which draws the outline and centerlines around the vertical axis x = 0. Because
 * the drawing reads those fields, MapDimsToProperties has to have filled them before
 * GenerateElements runs.
 */
using System;
using Draw2D;
using uIntTyp70;
using uPart;
using uPartInterfaces;
using uTypes;

namespace uTyp70
{
    public class TTyp70 : TPart, IDraw, ITyp70
    {

        /// <summary>
        /// Holds the same "Type" string as fTypeNo and fgeo_typ; it is set in MapDimsToProperties.
        /// </summary>
        protected string fPartOf;
        protected int iVariante;        // Ausführungen a,b,c,d,e,f,g nach Zahl
        protected double fD;            // max. Gewindedurchmesser
        protected double fDA;           // Kopfauflagedurchmesser (nur für Variante 2 relevant)
        protected double fA;            // Schlüsselweite
        protected double fB;            // Schlüsselbreite
        protected double fH;            // Kopfhöhe
        protected double fGLN;          // Gewindelochanzahl
        protected double fGLA;          // Gewindelochdurchmesser außen
        protected double fGLB;          // Gewindelochdurchmesser innen
        protected double fTK;           // Teilkreisdurchmesser Gewindelochkreis
        protected double fC;             // Profilerhebung
        protected double fF;             // Profil-Innendurchmesser
        protected double fG;             // Profil-Außendurchmesser
        protected double fN_B;           // Verstärkte Klauen
        /// <summary>
        /// Filled from the "D2" dimension.
        /// </summary>
        protected double fD2;

        private TTyp70(IPartFactory PartFactory, ICreateParameter Parameter) : base(PartFactory, Parameter)
        {
            // Parts whose Parent does not start with "70" keep the part but stop showing its type
            // info.
            if (!Parent.StartsWith("70")) // Bei einer PartOf-Liste können Typen mit verschiedenen Basistypen im Label vorkommen,
            {                             // daher muss hier jedes Element einzeln ausgewertet werden.
                fShowTypeInfo = false;
            }
        }

        public string geo_typ
        {
            get
            {
                return fgeo_typ;
            }
        }

        public string PartOf
        {
            get
            {
                return fPartOf;
            }
        }

        public int Variante
        {
            get
            {
                return iVariante;
            }
        }

        public double D
        {
            get
            {
                return fD;
            }
        }

        public double DA
        {
            get
            {
                return fDA;
            }
        }

        public double A
        {
            get
            {
                return fA;
            }
        }

        public double B
        {
            get
            {
                return fB;
            }
        }

        public double H
        {
            get
            {
                return fH;
            }
        }

        public double GLN
        {
            get
            {
                return fGLN;
            }
        }

        public double GLA
        {
            get
            {
                return fGLA;
            }
        }

        public double GLB
        {
            get
            {
                return fGLB;
            }
        }

        public double TK
        {
            get
            {
                return fTK;
            }
        }

        public double C
        {
            get
            {
                return fC;
            }
        }

        public double F
        {
            get
            {
                return fF;
            }
        }

        public double G
        {
            get
            {
                return fG;
            }
        }

        public double N_B
        {
            get
            {
                return fN_B;
            }
        }

        public double D2
        {
            get
            {
                return fD2;
            }
        }

        /// <summary>
        /// Every field is read by its dimension key, so the Dims set has to supply each of these
        /// keys. Variante is read as an integer and the rest as floats.
        /// </summary>
        protected override void MapDimsToProperties()
        {
            System.Diagnostics.Debug.WriteLine(String.Format("{0}:MapDimsToProperties", Parent));

            // The same "Type" string goes into the type number, geo_typ and PartOf.
            fTypeNo = Dims["Type"].AsString;
            fgeo_typ = Dims["Type"].AsString;
            fPartOf = fTypeNo;
            iVariante = Dims["Variante"].AsInteger;
            fD = Dims['D'].AsFloat;
            fDA = Dims["DA"].AsFloat;
            fA = Dims['A'].AsFloat;
            fB = Dims['B'].AsFloat;
            fH = Dims['H'].AsFloat;
            fGLN = Dims["GLN"].AsFloat;
            fGLA = Dims["GLA"].AsFloat;
            fGLB = Dims["GLB"].AsFloat;
            fTK = Dims["TK"].AsFloat;
            fC = Dims['C'].AsFloat;
            fF = Dims['F'].AsFloat;
            fG = Dims['G'].AsFloat;
            fN_B = Dims["N_B"].AsFloat;
            fD2 = Dims["D2"].AsFloat;
        }
        /// <summary>
        /// Draws a stepped outline from y = 0 down to y = -H0, working on the right half only with
        /// radii r1 &lt; r2 and r3 at the levels set by h1 and h2. Each segment is passed to
        /// AddMirrorXLine together with the axis p0.x. form 2 gives the concave variant. rb &gt; 0
        /// adds a second pair of centerlines at that radius.
        /// </summary>
        protected void GenerateForm(double H0, double h1, double h2, double r1, double r2, double r3, double rb, int form)
        {
            Point2D p0 = new Point2D(), p1 = new Point2D(), p2 = new Point2D(), p3 = new Point2D(), p4 = new Point2D(),
                p5 = new Point2D(), p6 = new Point2D(), p7 = new Point2D(), p8 = new Point2D(), p9 = new Point2D(),
                p10 = new Point2D(), pC1 = new Point2D(), pC2 = new Point2D(), pC3 = new Point2D(), pC4 = new Point2D(), pBasis = new Point2D();

            p0.x = 0; p0.y = 0;
            AddMarkPoint(pBasis, p0, "pBasis");
            SetLayerColorLineTyp(Draw2D.LineTypes.FOR_PARTLINES);
            p1.x = p0.x; p1.y = p0.y;
            p2.x = p0.x + r1; p2.y = p0.y;
            // With the caller's h1 + h2 = H0 - 2, this level is always 2 below the top. For
            // example, H0 = 10, h1 = 6, h2 = 2 gives y = -2.
            p3.x = p0.x; p3.y = p0.y - H0 + h1 + h2;
            p4.x = p2.x; p4.y = p3.y;
            p5.x = p0.x + r2; p5.y = p3.y;
            p6.x = p0.x; p6.y = p0.y - H0 + h1;
            p7.x = p5.x; p7.y = p6.y;
            p8.x = p0.x + r3; p8.y = p6.y;
            p9.x = p0.x; p9.y = p0.y - H0;
            p10.x = p8.x; p10.y = p9.y;

            // In the concave form the line at level h1 starts at r2 instead of at the axis, so
            // nothing is drawn between the axis and r2 at that height.
            if (2 == form)
            {
                p6.x = p7.x; p6.y = p7.y;
            }

            AddMirrorXLine(p1, p2, p0.x);
            AddMirrorXLine(p2, p4, p0.x);
            // When h2 is 0, p3/p5 and p7 lie on the same level, so the step between r2 levels is
            // left out.
            if (0 < h2)
            {
                AddMirrorXLine(p3, p5, p0.x);
                AddMirrorXLine(p5, p7, p0.x);
            }

            AddMirrorXLine(p6, p8, p0.x);
            AddMirrorXLine(p8, p10, p0.x);
            AddMirrorXLine(p9, p10, p0.x);

            AddMarkPoint(pBasis, p1, "p1");
            AddMarkPoint(pBasis, p2, "p2");
            AddMarkPoint(pBasis, p3, "p3");
            AddMarkPoint(pBasis, p4, "p4");
            AddMarkPoint(pBasis, p5, "p5");
            AddMarkPoint(pBasis, p6, "p6");
            AddMarkPoint(pBasis, p7, "p7");
            AddMarkPoint(pBasis, p8, "p8");
            AddMarkPoint(pBasis, p9, "p9");
            AddMarkPoint(pBasis, p10, "p10");

            SetLayerColorLineTyp(Draw2D.LineTypes.FOR_CENTERLINES);
            // The main centerline runs 20 units past the top and past the bottom of the part.
            pC1.x = p0.x; pC1.y = p0.y + 20;
            pC2.x = p0.x; pC2.y = p0.y - H0 - 20;
            // The second centerline starts 20 above the level of h1 and ends 20 below the bottom.
            pC3.x = p0.x + rb; pC3.y = p0.y - H0 + h1 + 20;
            pC4.x = p0.x + rb; pC4.y = p0.y - H0 - 20;

            AddLine(pC1, pC2);
            AddMarkPoint(pBasis, pC1, "pC1");
            AddMarkPoint(pBasis, pC2, "pC2");

            if (rb > 0)
            {
                AddMirrorXLine(pC3, pC4, p0.x);
                AddMarkPoint(pBasis, pC3, "pC3");
                AddMarkPoint(pBasis, pC4, "pC4");
            }
        }

        protected override void GenerateElements()
        {
            System.Diagnostics.Debug.WriteLine(String.Format("{0}:GenerateElements", Parent));
            // The base elements are generated before the outline is added.
            base.GenerateElements();
            
            double h1, h2;
            double r1 = 0, r2 = 0, r3 = 0, rb = 0;
            int form = 1; // 1 == konvex, 2 == konkav
            // Default h1 leaves h2 = H - 2 - h1 = 0, so the h2 step is skipped unless a case below
            // sets h1 to 6.
            h1 = H - 2;
            // Bestimmung der Zeichnungsmaße anhand der Variante
            int idx = Convert.ToInt32(fTypeNo[4]) - (Convert.ToInt32('0')); // x von T70.x

            // Variante 2 uses round measurements (GLA, D, DA, TK) for every idx. When DA is not
            // positive, r3 falls back to D / 2.
            if (2 == Variante)
            {
                r1 = GLA / 2;
                r2 = D / 2;
                if (0 < DA)
                {
                    r3 = DA / 2;
                }
                else
                {
                    r3 = r2;
                }
                rb = TK / 2;

                if (2 == idx)
                {
                    h1 = 6;
                }
            }
            else
            {
                // The front view and the other views use different dimensions for the same idx.
                // When idx is not 1, 2 or 3, all radii stay 0 and form stays 1.
                if (viewMode == Interface2D.Views.Front)
                    switch (idx)
                    {
                        case 1:
                            r1 = GLA / 2;
                            r2 = A / 2;
                            r3 = A / 2;
                            break;
                        case 2:
                            r1 = GLA / 2;
                            r2 = A / 2;
                            r3 = C / 2;
                            rb = F / 2;
                            h1 = 6;
                            form = 2;
                            break;
                        case 3:
                            // gaw is the width B minus GLN holes of GLB, split into GLN + 1 equal
                            // parts. For example, B = 40, GLN = 3, GLB = 6 gives gaw = 22 / 4 =
                            // 5.5 and r1 = (40 - 11) / 2 = 14.5.
                            double gaw = ((B - GLN * GLB) / (GLN + 1));
                            r1 = (B - (2 * gaw)) / 2;
                            r2 = B / 2;
                            r3 = C / 2;
                            rb = G / 2;
                            h1 = 6;
                            form = 2;
                            break;
                    }
                else
                    switch (idx)
                    {
                        case 1:
                            r1 = GLB / 2;
                            r2 = B / 2;
                            r3 = B / 2;
                            break;
                        case 2:
                            // The same split as the front view's case 3, but here it is drawn
                            // convex with r3 = r2 = B / 2.
                            double gaw = ((B - GLN * GLB) / (GLN + 1));
                            r1 = (B - (2 * gaw)) / 2;
                            r2 = B / 2;
                            r3 = B / 2;
                            rb = G / 2;
                            h1 = 6;
                            form = 1;
                            break;
                        case 3:
                            r1 = GLA / 2;
                            r2 = A / 2;
                            r3 = A / 2;
                            rb = F / 2;
                            h1 = 6;
                            form = 1;
                            break;
                    }
            }

            // For example, H = 10 with h1 = 6 gives h2 = 2. With the default h1 = H - 2 it gives
            // h2 = 0.
            h2 = H - 2 - h1;

                GenerateForm(H, h1, h2, r1, r2, r3, rb, form);
            
        }

        public class Creator : PartCreatorBase, IPartCreatorFromType
        {
            //***********************************************************
            //  Is called by Factory to check if parttype is responsible for PartNo
            //***********************************************************
            public override bool IsResponsibleFor(string PartNo)
            {
                // Only the prefix is checked, so any part number starting with "70" matches.
                return PartNo.StartsWith("70");
            }

            public IPart Create(IPartFactory PartFactory, ICreateParameter Parameter)
            {
                // A type number that does not start with "70" returns null instead of a part.
                if (!IsResponsibleFor(Parameter.TypeNo))
                    return null;

                return new TTyp70(PartFactory, Parameter);
            }
        }
    }
}
