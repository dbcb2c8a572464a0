/*
 * Draws a part whose dimension rows come from table Typ77, selected by type and by a number that
 * LG2LGintern derives from Parameter1. MapDimsToProperties fills the fields, derives C = H − R and
 * fixes R10 at 10. GenerateElements then draws one of two views. The front view is an outline with
 * a top arc of radius R, R2 lower corners and circles, trimmed at the bottom by x with R10 fillets
 * when x is positive. The side view's shape depends on the sixth character of the type number. The
 * nested Creator accepts type numbers starting with "77".
 */
namespace uTyp77 {
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using uTyp77;
    using uPart;
    using uPartInterfaces;
    using uIntTyp77;
    using Draw2D;
    using Interface2D;
    using uTypes;
    using calcUnit;
    
    
    public class TTyp77 : TPart, IDraw, IPart, IDebug, ITyp77 {
        
        private int fLG_intern;
        
        private string fLG;
        
        private double fB;
        
        private double fH;
        
        private double fC;
        
        private double fR;
        
        private double fR2;
        
        private double fT;
        
        private double fF;
        
        private double fd3;
        
        private double fdB;
        
        private double fx;
        
        private double fR10;
        
        private TTyp77(IPartFactory PartFactory, ICreateParameter Parameter) : 
                base(PartFactory, Parameter) {
        }

        protected override string TableName {
            get {
                return "Typ77";
            }
        }

        protected override string FilterExpression {
            get {
                // The doubled braces leave a literal {0} in the Typ comparison, while the
                // LG_intern value is inserted now. If LG2LGintern returns 3, the result is Typ =
                // '{0}' and LG_intern = 3.
                return string.Format("Typ = \'{{0}}\' and LG_intern = {0}", this.LG2LGintern(System.Convert.ToInt32(this.Parameter1)));
            }
        }

        protected override void MapDimsToProperties() {
            this.fTypeNo = this.Dims["Typ"].AsString;
            this.fE = this.Dims['E'].AsFloat;
            // This computes the same value that FilterExpression inserts, so the property matches
            // the filter used.
            this.fLG_intern = this.LG2LGintern(System.Convert.ToInt32(this.Parameter1));
            this.fLG = this.Dims["LG"].AsString;
            this.fE = this.Dims['E'].AsFloat;
            this.fB = this.Dims['B'].AsFloat;
            this.fH = this.Dims['H'].AsFloat;
            this.fR = this.Dims['R'].AsFloat;
            // C is derived rather than read. H=60 and R=25 give C=35, which puts the top arc's
            // centre P[7] at y=35 and its top at H.
            this.fC = this.fH - this.fR;
            this.fR2 = this.Dims["R2"].AsFloat;
            this.fT = this.Dims['T'].AsFloat;
            this.fF = this.Dims['F'].AsFloat;
            this.fd3 = this.Dims["d3"].AsFloat;
            this.fdB = this.Dims["dB"].AsFloat;
            this.fx = this.Dims['x'].AsFloat;
            // R10 is a fixed radius for the fillets drawn when x is positive.
            this.fR10 = 10;
        }

        protected override void GenerateElements() {
            base.GenerateElements();
            List<Point2D> P = this.CreatePoints(41);
            int np;
            double phi;
            Point2D pMSF = new Point2D();
            Point2D pMP2 = new Point2D();
            if ((this.viewMode == Views.Front)) {
                // P[0] and P[1] span the bottom, R2 below the lower centres. P[6] starts equal to
                // P[0], which is where the R2 arc around P[8] ends when x is 0.
                P[0].x = (0 - (this.fB / 2));
                P[0].y = (0 - (this.fE + this.fR2));
                P[1].y = P[0].y;
                P[1].x = (P[0].x + this.fB);
                P[6].x = P[0].x;
                P[6].y = P[0].y;
                // P[7] is the centre of the R arc and P[8] the left lower centre at depth E. pMP2,
                // 100 to the left of P[7], is passed with them to calcUnit.Get2KreisTangenten.
                P[7].x = 0;
                P[7].y = (0 + this.fC);
                P[8].x = (0 - (this.fB / 2));
                P[8].y = (0 - this.fE);
                pMP2.y = P[7].y;
                pMP2.x = (P[7].x - 100);
                // P[4] and P[5] are not set before this call and are read right after it. P[3] and
                // P[2] are their mirror images across x=0.
                calcUnit.Get2KreisTangenten(this.fR, this.fR2, P[7], P[8], pMP2, P[4], P[5]);
                P[3].y = P[4].y;
                P[3].x = -P[4].x;
                P[2].y = P[5].y;
                P[2].x = -P[5].x;
                P[9].x = 0;
                P[9].y = 0;
                // np is the last index to mark: 9 normally, and 10 when the fillet centre P[10]
                // exists.
                np = 9;
                this.SetLayerColorLineTyp(LineTypes.FOR_PARTLINES);
                // This block must run before the bottom line and the lower arcs are added, because
                // it moves P[0], P[1] and P[6]. The R2 factors cancel, so cos(phi) = ((R10+R2) −
                // x)/(R10+R2). With R2=15, R10=10 and x=5 that is 0.8, phi ≈ 36.9° and the bottom
                // shrinks to B − 30.
                if ((0 < this.fx)) {
                    phi = Math.Acos((((this.fR2 / (this.fR10 + this.fR2)) 
                                * ((this.fR10 + this.fR2) 
                                - this.fx)) / this.fR2));
                    double bB2 = (this.fB 
                                - (2 
                                * ((this.fR2 + this.fR10) * Math.Sin(phi))));
                    P[0].y = (P[0].y + this.fx);
                    P[0].x = (0 - (bB2 / 2));
                    P[1].y = (P[1].y + this.fx);
                    P[1].x = (P[0].x + bB2);
                    // P[10], the fillet centre, is R10 below the raised bottom and R2+R10 (25 in
                    // the example) from P[8]. P[6] is the point on that line R2 from P[8], where
                    // the two arcs touch: P[8] + (9, −12).
                    P[10].x = P[0].x;
                    P[10].y = ((((0 - this.fE) 
                                - this.fR2) + this.fx) 
                                - this.fR10);
                    P[6].x = (P[8].x + (this.fR2 * Math.Sin(phi)));
                    P[6].y = (P[8].y - (this.fR2 * Math.Cos(phi)));
                    np = 10;
                    this.AddMirrorXArcCenter2Points(P[10], P[0], P[6], 0);
                }
                // These calls draw the bottom line, the mirrored line P[4]–P[5], the top arc
                // P[3]→P[4] around P[7], and the mirrored R2 arcs P[5]→P[6] around P[8].
                this.AddLine(P[0], P[1]);
                this.AddMirrorXLine(P[4], P[5], 0);
                this.AddArcCenter2Points(P[7], P[3], P[4]);
                this.AddMirrorXArcCenter2Points(P[8], P[5], P[6], 0);
                // A d3 circle is drawn at the origin and a mirrored dB circle at each lower
                // centre.
                this.AddCircle(P[9], (this.fd3 / 2));
                this.AddMirrorXCircle(P[8], (this.fdB / 2), 0);
                pMSF.x = 0;
                pMSF.y = 0;
                for (int i = 0; (i <= np); i = (i + 1)) {
                    this.AddMarkPoint(pMSF, P[i], ("p" + i));
                }
            }
            else {
                // In the side view, a '9' as the sixth character selects a plain T-wide block from
                // −(E+R2) up to C+R, which equals H. A type number shorter than six characters
                // makes this index throw IndexOutOfRangeException.
                if ((this.fTypeNo[5] == '9')) {
                    P[0].x = (0 - (this.fT / 2));
                    P[0].y = (0 - (this.fE + this.fR2));
                    P[1].x = (P[0].x + this.fT);
                    P[1].y = P[0].y;
                    P[2].x = P[1].x;
                    P[2].y = (0 + (this.fC + this.fR));
                    P[3].x = P[0].x;
                    P[3].y = P[2].y;
                    this.SetLayerColorLineTyp(LineTypes.FOR_PARTLINES);
                    this.AddPolygon(new List<Point2D>() {
                                P[0], 
                                P[1], 
                                P[2], 
                                P[3]});
                    pMSF.x = 0;
                    pMSF.y = 0;
                    for (int i = 0; (i <= 3); i = (i + 1)) {
                        this.AddMarkPoint(pMSF, P[i], ("p" + i));
                    }
                }
                else {
                    // Otherwise two T-wide plates stand F apart: P[0]..P[3] form the right plate,
                    // which is mirrored to the left.
                    P[0].x = (0 + (this.fF / 2));
                    P[0].y = (0 - (this.fE + this.fR2));
                    P[1].x = (P[0].x + this.fT);
                    P[1].y = P[0].y;
                    P[2].x = P[1].x;
                    P[2].y = (0 + (this.fC + this.fR));
                    P[3].x = P[0].x;
                    P[3].y = P[2].y;
                    // P[4]..P[7] cross the gap at ±d3/2, and P[8]..P[11] at −E±dB/2, matching the
                    // front view's circles at the origin and at depth E.
                    P[4].x = (P[0].x - this.fF);
                    P[4].y = (0 + (this.fd3 / 2));
                    P[5].x = P[0].x;
                    P[5].y = P[4].y;
                    P[6].x = P[4].x;
                    P[6].y = (P[4].y - this.fd3);
                    P[7].x = P[0].x;
                    P[7].y = P[6].y;
                    P[8].x = P[6].x;
                    P[8].y = (0 - (this.fE - (this.fdB / 2)));
                    P[9].x = P[0].x;
                    P[9].y = P[8].y;
                    P[10].x = P[8].x;
                    P[10].y = (P[9].y - this.fdB);
                    P[11].x = P[0].x;
                    P[11].y = P[10].y;
                    // P[12]..P[15] and P[22]..P[25] each outline a 2T-wide box outside the right
                    // plate at one circle's height, and both are mirrored. Skip and Take pick
                    // exactly those four points in order.
                    P[12].x = P[2].x;
                    P[12].y = P[4].y;
                    P[13].x = (P[12].x + (2 * this.fT));
                    P[13].y = P[12].y;
                    P[14].x = P[13].x;
                    P[14].y = P[6].y;
                    P[15].x = P[12].x;
                    P[15].y = P[14].y;
                    P[22].x = P[12].x;
                    P[22].y = P[8].y;
                    P[23].x = (P[22].x + (2 * this.fT));
                    P[23].y = P[22].y;
                    P[24].x = P[23].x;
                    P[24].y = P[10].y;
                    P[25].x = P[22].x;
                    P[25].y = P[24].y;
                    this.SetLayerColorLineTyp(LineTypes.FOR_PARTLINES);
                    this.AddMirrorXPolygon(new List<Point2D>() {
                                P[0], 
                                P[1], 
                                P[2], 
                                P[3]}, 0);
                    this.AddLine(P[4], P[5]);
                    this.AddLine(P[6], P[7]);
                    this.AddMirrorXPolyLine(P.Skip(12).Take(4).ToList(), 0);
                    this.AddLine(P[8], P[9]);
                    this.AddLine(P[10], P[11]);
                    this.AddMirrorXPolyLine(P.Skip(22).Take(4).ToList(), 0);
                    pMSF.x = 0;
                    pMSF.y = 0;
                    // Only the indices set in this branch are marked, and 16..21 are skipped.
                    for (int i = 0; (i <= 15); i = (i + 1)) {
                        this.AddMarkPoint(pMSF, P[i], ("p" + i));
                    }
                    for (int i = 22; (i <= 25); i = (i + 1)) {
                        this.AddMarkPoint(pMSF, P[i], ("p" + i));
                    }
                }
            }
        }

        public int LG_intern {
            get {
                return this.fLG_intern;
            }
        }

        public string LG {
            get {
                return this.fLG;
            }
        }

        public double B {
            get {
                return this.fB;
            }
        }

        public double H {
            get {
                return this.fH;
            }
        }

        public double R {
            get {
                return this.fR;
            }
        }

        public double R2 {
            get {
                return this.fR2;
            }
        }

        public double T {
            get {
                return this.fT;
            }
        }

        public double F {
            get {
                return this.fF;
            }
        }

        public double d3 {
            get {
                return this.fd3;
            }
        }

        public double dB {
            get {
                return this.fdB;
            }
        }

        public double x {
            get {
                return this.fx;
            }
        }

        public class Creator : PartCreatorBase, IPartCreatorFromType, IPartCreator {
            
            public override bool IsResponsibleFor(string PartNo) {
                // Claims any type number starting with "77".
                return PartNo.StartsWith("77");
            }
            
            public IPart Create(IPartFactory PartFactory, ICreateParameter Parameter) {
                // A type number outside this family returns null.
                if (!this.IsResponsibleFor(Parameter.TypeNo)) {
                    return null;
                }
                return new TTyp77(PartFactory, Parameter);
            }
        }
    }
}
