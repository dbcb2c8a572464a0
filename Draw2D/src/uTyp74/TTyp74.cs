/*
 * Draws a part outline made of lines and marked points around the origin, for type numbers
 * starting with "74". MapDimsToProperties copies the dimension values into fields.
 * GenerateElements reads those fields, so the values must be mapped before the geometry is built.
 * The constructor is private, and in this code an instance is made only through the nested
 * Creator.
 */
namespace uTyp74 {
    using uTyp74;
    using uPart;
    using uPartInterfaces;
    using uIntTyp74;
    using Draw2D;
    using Interface2D;
    using uTypes;
    
    
    public class TTyp74 : TPart, IDraw, IPart, IDebug, ITyp74 {
        
        private double fA;
        
        private double fB;
        
        private double fS;
        
        private double fGewicht;
        
        private TTyp74(IPartFactory PartFactory, ICreateParameter Parameter) : 
                base(PartFactory, Parameter) {
        }

        public double A {
            get {
                return this.fA;
            }
        }

        public double B {
            get {
                return this.fB;
            }
        }

        public double S {
            get {
                return this.fS;
            }
        }

        public double Gewicht {
            get {
                return this.fGewicht;
            }
        }

        /// <summary>
        /// fTypeNo and fE are not declared here, so they belong to TPart; A, B, S and Gewicht are
        /// this type's own values.
        /// </summary>
        protected override void MapDimsToProperties() {
            this.fTypeNo = this.Dims["Typ"].AsString;
            this.fE = this.Dims['E'].AsFloat;
            this.fA = this.Dims['A'].AsFloat;
            this.fB = this.Dims['B'].AsFloat;
            this.fS = this.Dims['S'].AsFloat;
            this.fGewicht = this.Dims["Gewicht"].AsFloat;
        }

        protected override void GenerateElements() {
            // The base elements are generated first, and this part's geometry is added after them.
            base.GenerateElements();
            Point2D pBasis = new Point2D();
            Point2D p1 = new Point2D();
            Point2D p2 = new Point2D();
            Point2D p3 = new Point2D();
            Point2D p4 = new Point2D();
            Point2D p5 = new Point2D();
            Point2D p6 = new Point2D();
            Point2D p7 = new Point2D();
            Point2D p8 = new Point2D();
            Point2D p50 = new Point2D();
            Point2D p51 = new Point2D();
            Point2D pMSF = new Point2D();
            pBasis.x = 0;
            pBasis.y = 0;
            // p1..p4 form an A-wide rectangle hanging S below y=0. With A=40 and S=5 the corners
            // are (-20,0), (20,0), (20,-5) and (-20,-5).
            p1.x = (0 - (this.fA / 2));
            p1.y = 0;
            p2.x = (0 + (this.fA / 2));
            p2.y = 0;
            p3.x = p2.x;
            p3.y = (0 - this.fS);
            p4.x = p1.x;
            p4.y = p3.y;
            // p5..p8 form a B-wide frame rising E−S above y=0, and only three of its sides are
            // drawn. With B=20, E=30 and S=5 it runs (-10,0)→(-10,25)→(10,25)→(10,0).
            p5.x = (0 - (this.fB / 2));
            p5.y = 0;
            p6.x = p5.x;
            p6.y = (0 + (this.fE - this.fS));
            p7.x = (0 + (this.fB / 2));
            p7.y = p6.y;
            p8.x = p7.x;
            p8.y = p1.y;
            // The centre line reaches 20 past the top of the frame and 20 below the rectangle,
            // from (0,45) to (0,-25) with the numbers above.
            p50.x = pBasis.x;
            p50.y = (p6.y + 20);
            p51.x = pBasis.x;
            p51.y = (p4.y - 20);
            // This call takes no geometry, so the line type it sets holds for the AddLine calls
            // that follow it. The outline must therefore be drawn before the switch to centre
            // lines.
            this.SetLayerColorLineTyp(LineTypes.FOR_PARTLINES);
            this.AddLine(p1, p2);
            this.AddLine(p2, p3);
            this.AddLine(p3, p4);
            this.AddLine(p4, p1);
            this.AddLine(p5, p6);
            this.AddLine(p6, p7);
            this.AddLine(p7, p8);
            this.SetLayerColorLineTyp(LineTypes.FOR_CENTERLINES);
            this.AddLine(p50, p51);
            // Every mark point uses pMSF at the origin as its first argument and is labelled with
            // its local name.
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
            this.AddMarkPoint(pMSF, p8, "p8");
            this.AddMarkPoint(pMSF, p50, "p50");
            this.AddMarkPoint(pMSF, p51, "p51");
        }

        public class Creator : PartCreatorBase, IPartCreatorFromType, IPartCreator {
            
            public override bool IsResponsibleFor(string PartNo) {
                // Only the first two characters are compared, so any type number beginning with
                // "74" qualifies.
                return PartNo.StartsWith("74");
            }
            
            public IPart Create(IPartFactory PartFactory, ICreateParameter Parameter) {
                // A parameter whose TypeNo belongs to another type yields null instead of a part.
                if (!this.IsResponsibleFor(Parameter.TypeNo)) {
                    return null;
                }
                return new TTyp74(PartFactory, Parameter);
            }
        }
    }
}
