/*
 * Builds the 2D drawing of a part that has a rounded lower end and a D3 circle, in one of two
 * views chosen by viewMode. MapDimsToProperties fills A, D3, C and S, plus the inherited E, and
 * GenerateElements reads them. The front view outlines an A-wide shape ending in a rounding of
 * radius A/2 at depth E+C, with the D3 circle at depth E. Every other view draws an S-wide
 * rectangle to the same depth and shows the circle as two help lines. The nested Creator accepts
 * type numbers starting with "75".
 */
namespace uTyp75 {
    using uTyp75;
    using uPart;
    using uPartInterfaces;
    using uIntTyp75;
    using Draw2D;
    using Interface2D;
    using uTypes;
    
    
    public class TTyp75 : TPart, IDraw, IPart, IDebug, ITyp75 {
        
        private double fA;
        
        private double fD3;
        
        private double fC;
        
        private double fS;
        
        private TTyp75(IPartFactory PartFactory, ICreateParameter Parameter) : 
                base(PartFactory, Parameter) {
        }

        public double A {
            get {
                return this.fA;
            }
        }

        public double D3 {
            get {
                return this.fD3;
            }
        }

        public double C {
            get {
                return this.fC;
            }
        }

        public double S {
            get {
                return this.fS;
            }
        }

        protected override void MapDimsToProperties() {
            this.fTypeNo = this.Dims["Typ"].AsString;
            this.fE = this.Dims['E'].AsFloat;
            this.fA = this.Dims['A'].AsFloat;
            this.fD3 = this.Dims["D3"].AsFloat;
            this.fC = this.Dims['C'].AsFloat;
            this.fS = this.Dims['S'].AsFloat;
        }

        protected override void GenerateElements() {
            base.GenerateElements();
            Point2D pBasis = new Point2D();
            Point2D p1 = new Point2D();
            Point2D p2 = new Point2D();
            Point2D p3 = new Point2D();
            Point2D p4 = new Point2D();
            Point2D p5 = new Point2D();
            Point2D p6 = new Point2D();
            Point2D p7 = new Point2D();
            Point2D p20 = new Point2D();
            Point2D p21 = new Point2D();
            Point2D p22 = new Point2D();
            Point2D p23 = new Point2D();
            Point2D pM1 = new Point2D();
            Point2D pM2 = new Point2D();
            Point2D pMSF = new Point2D();
            // Views.Front selects the front outline; any other viewMode value falls through to the
            // side drawing.
            if ((this.viewMode == Views.Front)) {
                pBasis.x = 0;
                pBasis.y = 0;
                // p1..p3 trace the right half of the outline: the top corner, the start of the
                // rounding and the lowest point. With A=30, E=50 and C=20 they are (15,0),
                // (15,-55) and (0,-70).
                p1.x = (0 + (this.fA / 2));
                p1.y = 0;
                p2.x = p1.x;
                p2.y = ((0 - (this.fE + this.fC)) 
                            + (this.fA / 2));
                p3.x = 0;
                p3.y = (0 - (this.fE + this.fC));
                // p4 is the circle centre at depth E, and p5 is the centre of the rounding, A/2
                // above the lowest point. Both p3 and p2 therefore lie A/2 from p5; here p4 is
                // (0,-50) and p5 is (0,-55).
                p4.x = 0;
                p4.y = (0 - this.fE);
                p5.x = 0;
                p5.y = (p3.y + (this.fA / 2));
                // The centre lines overshoot by 20: the vertical one runs from y=20 to 20 below
                // p3, and the horizontal one through p4 extends 20 beyond each side.
                p20.x = 0;
                p20.y = (0 + 20);
                p21.x = 0;
                p21.y = (p3.y - 20);
                p22.x = ((0 - (this.fA / 2)) 
                            - 20);
                p22.y = p4.y;
                p23.x = ((0 + (this.fA / 2)) 
                            + 20);
                p23.y = p4.y;
                this.SetLayerColorLineTyp(LineTypes.FOR_PARTLINES);
                // Only the right half is built, and the mirrored calls receive 0, the x of the
                // vertical centre line.
                this.AddMirrorXLine(pBasis, p1, 0);
                this.AddMirrorXLine(p1, p2, 0);
                // The arc around p5 from p3 to p2 joins the side line p1–p2 to the lowest point.
                this.AddMirrorXArcCenter2Points(p5, p3, p2, 0);
                // The circle is centred on x=0, so it needs no mirroring.
                this.AddCircle(p4, (this.fD3 / 2));
                this.SetLayerColorLineTyp(LineTypes.FOR_CENTERLINES);
                this.AddLine(p20, p21);
                this.AddLine(p22, p23);
                pMSF.x = 0;
                pMSF.y = 0;
                this.AddMarkPoint(pMSF, pBasis, "pBasis");
                this.AddMarkPoint(pMSF, p1, "p1");
                this.AddMarkPoint(pMSF, p2, "p2");
                this.AddMarkPoint(pMSF, p3, "p3");
                this.AddMarkPoint(pMSF, p20, "p20");
                this.AddMarkPoint(pMSF, p21, "p21");
                this.AddMarkPoint(pMSF, p22, "p22");
                this.AddMarkPoint(pMSF, p23, "p23");
                // p4 and p5 are marked under the labels pM1 and pM2, not under their local names.
                this.AddMarkPoint(pMSF, p4, "pM1");
                this.AddMarkPoint(pMSF, p5, "pM2");
            }
            else {
                pBasis.x = 0;
                pBasis.y = 0;
                // In the side view, p1..p4 lie on the right edge x=S/2, and p2 and p3 are D3
                // apart, centred at depth E. With S=10, E=50, C=20 and D3=16 they are (5,0),
                // (5,-42), (5,-58) and (5,-70).
                p1.x = (0 + (this.fS / 2));
                p1.y = 0;
                p2.x = p1.x;
                p2.y = ((0 - this.fE) 
                            + (this.fD3 / 2));
                p3.x = (0 + (this.fS / 2));
                p3.y = (p2.y - this.fD3);
                p4.x = p1.x;
                p4.y = ((0 - this.fE) 
                            - this.fC);
                // p5 is the bottom centre, and p6 and p7 are the left-edge copies of p2 and p3, so
                // the help lines span the full width.
                p5.x = 0;
                p5.y = ((0 - this.fE) 
                            - this.fC);
                p6.x = (0 - (this.fS / 2));
                p6.y = (0 - (this.fE - (this.fD3 / 2)));
                p7.x = (0 - (this.fS / 2));
                p7.y = p3.y;
                p20.x = 0;
                p20.y = (0 + 20);
                p21.x = 0;
                p21.y = ((0 - (this.fE + this.fC)) 
                            - 20);
                p22.x = ((0 - (this.fS / 2)) 
                            - 20);
                // p22.y works out to -E, since p2 sits D3/2 above that depth.
                p22.y = (p2.y - (this.fD3 / 2));
                p23.x = ((0 + (this.fS / 2)) 
                            + 20);
                p23.y = p22.y;
                this.SetLayerColorLineTyp(LineTypes.FOR_PARTLINES);
                // The three mirrored lines make a closed S-wide rectangle from y=0 down to -(E+C),
                // the same depth as the front view's lowest point.
                this.AddMirrorXLine(pBasis, p1, 0);
                this.AddMirrorXLine(p1, p4, 0);
                this.AddMirrorXLine(p4, p5, 0);
                // On this layer the D3 circle appears only as two horizontal lines at its top and
                // bottom.
                this.SetLayerColorLineTyp(LineTypes.FOR_HELPLINES);
                this.AddLine(p2, p6);
                this.AddLine(p3, p7);
                this.SetLayerColorLineTyp(LineTypes.FOR_CENTERLINES);
                this.AddLine(p20, p21);
                this.AddLine(p22, p23);
                pMSF.x = 0;
                pMSF.y = 0;
                this.AddMarkPoint(pMSF, pBasis, "pBasis");
                this.AddMarkPoint(pMSF, p1, "p1");
                this.AddMarkPoint(pMSF, p2, "p2");
                this.AddMarkPoint(pMSF, p3, "p3");
                this.AddMarkPoint(pMSF, p4, "p4");
                this.AddMarkPoint(pMSF, p5, "p5");
                this.AddMarkPoint(pMSF, p6, "p6");
                this.AddMarkPoint(pMSF, p7, "p7");
                this.AddMarkPoint(pMSF, p20, "p20");
                this.AddMarkPoint(pMSF, p21, "p21");
                this.AddMarkPoint(pMSF, p22, "p22");
                this.AddMarkPoint(pMSF, p23, "p23");
            }
        }

        public class Creator : PartCreatorBase, IPartCreatorFromType, IPartCreator {
            
            public override bool IsResponsibleFor(string PartNo) {
                // Any type number beginning with "75" is claimed.
                return PartNo.StartsWith("75");
            }
            
            public IPart Create(IPartFactory PartFactory, ICreateParameter Parameter) {
                // A foreign type number returns null rather than a constructed part.
                if (!this.IsResponsibleFor(Parameter.TypeNo)) {
                    return null;
                }
                return new TTyp75(PartFactory, Parameter);
            }
        }
    }
}
