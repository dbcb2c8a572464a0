/*
 * Draws a two-view part from eighteen dimension fields, with E fixed at 0. GenerateElements fills
 * a list of points by index. The front view chains an outline polyline with an R1 arc around P[30]
 * and an R2 arc around P[31], which meet at P[32]. It also adds R4 arcs at P[0] and P[7] and a
 * mirrored top step at height R4+H+P. The other view reuses those heights as horizontal edges and
 * lines on B- and Bl-wide rectangles, so the two views line up. The nested Creator accepts type
 * numbers starting with "76".
 */
namespace uTyp76 {
    using System;
    using System.Collections.Generic;
    using uTyp76;
    using uPart;
    using uPartInterfaces;
    using uIntTyp76;
    using Draw2D;
    using Interface2D;
    using uTypes;
    using calcUnit;
    
    
    public class TTyp76 : TPart, IDraw, IPart, IDebug, ITyp76 {
        
        private double fR1;
        
        private double fR2;
        
        private double fR3;
        
        private double fR4;
        
        private double fL;
        
        private double fX1;
        
        private double fX2;
        
        private double fH;
        
        private double fP;
        
        private double fQ;
        
        private double fK;
        
        private double fM;
        
        private double fN;
        
        private double fO;
        
        private double falpha;
        
        private double fbeta;
        
        private double fB;
        
        private double fBl;
        
        private TTyp76(IPartFactory PartFactory, ICreateParameter Parameter) : 
                base(PartFactory, Parameter) {
        }

        public double R1 {
            get {
                return this.fR1;
            }
        }

        public double R2 {
            get {
                return this.fR2;
            }
        }

        public double R3 {
            get {
                return this.fR3;
            }
        }

        public double R4 {
            get {
                return this.fR4;
            }
        }

        public double L {
            get {
                return this.fL;
            }
        }

        public double X1 {
            get {
                return this.fX1;
            }
        }

        public double X2 {
            get {
                return this.fX2;
            }
        }

        public double H {
            get {
                return this.fH;
            }
        }

        public double P {
            get {
                return this.fP;
            }
        }

        public double Q {
            get {
                return this.fQ;
            }
        }

        public double K {
            get {
                return this.fK;
            }
        }

        public double M {
            get {
                return this.fM;
            }
        }

        public double N {
            get {
                return this.fN;
            }
        }

        public double O {
            get {
                return this.fO;
            }
        }

        public double alpha {
            get {
                return this.falpha;
            }
        }

        public double beta {
            get {
                return this.fbeta;
            }
        }

        public double B {
            get {
                return this.fB;
            }
        }

        public double Bl {
            get {
                return this.fBl;
            }
        }

        protected override void MapDimsToProperties() {
            this.fTypeNo = this.Dims["Typ"].AsString;
            // For this type E is not read from Dims; it is set to 0.
            this.fE = 0;
            this.fR1 = this.Dims["R1"].AsFloat;
            this.fR2 = this.Dims["R2"].AsFloat;
            this.fR3 = this.Dims["R3"].AsFloat;
            this.fR4 = this.Dims["R4"].AsFloat;
            this.fL = this.Dims['L'].AsFloat;
            this.fX1 = this.Dims["X1"].AsFloat;
            this.fX2 = this.Dims["X2"].AsFloat;
            this.fH = this.Dims['H'].AsFloat;
            this.fP = this.Dims['P'].AsFloat;
            this.fQ = this.Dims['Q'].AsFloat;
            this.fK = this.Dims['K'].AsFloat;
            this.fM = this.Dims['M'].AsFloat;
            this.fN = this.Dims['N'].AsFloat;
            this.fO = this.Dims['O'].AsFloat;
            this.falpha = this.Dims["alpha"].AsFloat;
            this.fbeta = this.Dims["beta"].AsFloat;
            this.fB = this.Dims['B'].AsFloat;
            this.fBl = this.Dims["Bl"].AsFloat;
        }

        protected override void GenerateElements() {
            base.GenerateElements();
            // Points are addressed by index. The front view sets 0..12 and 30..32, and the side
            // view sets 0..10 plus only the y of 30..32.
            List<Point2D> P = this.CreatePoints(41);
            int i;
            Point2D pMSF = new Point2D();
            if ((this.viewMode == Views.Front)) {
                // P[0] is the centre of the left R4 arc, R4 above y=0, and P[1] lies X1/2 to its
                // right at the same height.
                P[0].x = (0 - (this.fL / 2));
                P[0].y = (0 + this.fR4);
                P[1].x = (P[0].x + (this.fX1 / 2));
                P[1].y = P[0].y;
                // P[4] sits R4+O above P[1] and is shifted right by (R4+O)·tan(alpha), so
                // P[1]→P[4] leans alpha from vertical and ends at height 2·R4+O.
                P[4].x = (P[1].x 
                            + ((this.fR4 + this.fO) 
                            * calcUnit.Tan360(this.falpha)));
                P[4].y = ((P[1].y + this.fR4) + this.fO);
                P[30].x = 0;
                // P[30] is the R1 centre, placed so that the top of that circle reaches R4+H.
                P[30].y = ((P[1].y + this.fH) - this.fR1);
                // P[32] is on the R1 circle at 120. Stepping R2 back along the opposite direction
                // (300 = 120+180) gives P[31], which is R1−R2 from P[30], so the R2 arc touches
                // the R1 arc at P[32].
                P[32].x = (P[30].x + (this.fR1 * calcUnit.Cos360(120)));
                P[32].y = (P[30].y + (this.fR1 * calcUnit.Sin360(120)));
                P[31].x = (P[32].x + (this.fR2 * calcUnit.Cos360(300)));
                P[31].y = (P[32].y + (this.fR2 * calcUnit.Sin360(300)));
                // P[2] and P[3] sit R2 left of P[31], at the base height and at P[31]'s height.
                // P[3] is therefore the 180 point of the R2 circle, where that arc meets the edge
                // P[2]–P[3].
                P[2].x = (P[31].x - this.fR2);
                P[2].y = P[1].y;
                P[3].x = P[2].x;
                P[3].y = P[31].y;
                // P[5] is where x=(L+X2)/2 cuts the R1 circle. For L=100, X2=20 and R1=80, x is 60
                // and y is P[30].y + 80·sin(acos(0.75)) ≈ P[30].y + 52.9. If (L+X2)/2 exceeds R1,
                // Math.Acos returns NaN and so does P[5].y.
                P[5].x = (0 + ((this.fL + this.fX2) / 2));
                P[5].y = (P[30].y 
                            + (this.fR1 
                            * Math.Sin(Math.Acos(((this.fL + this.fX2) / 2) / this.fR1))));
                // P[6]..P[8] lie M below P[4]'s height. P[8] is X2 left of P[6], and P[7], halfway
                // between them, is the centre of the right R4 arc.
                P[6].x = P[5].x;
                P[6].y = (P[4].y - this.fM);
                P[7].x = (P[6].x - (this.fX2 / 2));
                P[7].y = P[6].y;
                P[8].x = (P[6].x - this.fX2);
                P[8].y = P[6].y;
                // P[9] returns to P[4]'s height, offset left by M/tan(beta), so the edge P[8]→P[9]
                // rises at angle beta.
                P[9].x = (P[8].x - (this.fM / calcUnit.Tan360(this.fbeta)));
                P[9].y = (P[8].y + this.fM);
                // P[10]..P[12] outline the top step: P above the R1 circle's top and Q wide, with
                // P[12] on the R1 circle at x=Q/2. Math.Asin yields NaN if Q/2 exceeds R1.
                P[10].x = 0;
                P[10].y = ((P[1].y + this.fH) + this.fP);
                P[11].x = (P[10].x + (this.fQ / 2));
                P[11].y = P[10].y;
                P[12].x = P[11].x;
                P[12].y = (P[30].y 
                            + (this.fR1 
                            * Math.Cos(Math.Asin(((this.fQ / 2) / this.fR1)))));
                this.SetLayerColorLineTyp(LineTypes.FOR_PARTLINES);
                // The polyline walks from the R2 arc's end at P[3] round to P[5] on the R1 circle.
                // The two arcs added below close the outline through P[32].
                this.AddPolyLine(new List<Point2D>() {
                            P[3], 
                            P[2], 
                            P[1], 
                            P[4], 
                            P[9], 
                            P[8], 
                            P[6], 
                            P[5]});
                this.AddArc(P[0], this.fR4, Math.PI, 0);
                this.AddArc(P[7], this.fR4, Math.PI, 0);
                this.AddMirrorXPolyLine(new List<Point2D>() {
                            P[10], 
                            P[11], 
                            P[12]}, P[10].x);
                // These arc angles are in radians: calcUnit.Rad converts the 120 used for P[32],
                // and the R1 arc starts at the same Math.Acos angle that placed P[5].
                this.AddArc(P[31], this.fR2, calcUnit.Rad(120), Math.PI);
                this.AddArc(P[30], this.fR1, Math.Acos(((this.fL + this.fX2) / 2) / this.fR1), calcUnit.Rad(120));
                pMSF.x = 0;
                pMSF.y = 0;
                // Only the indices set above are marked, and 13..29 are skipped.
                i = 0;
                for (; (i <= 12); i = (i + 1)) {
                    this.AddMarkPoint(pMSF, P[i], ("p" + i));
                }
                i = 30;
                for (; (i <= 32); i = (i + 1)) {
                    this.AddMarkPoint(pMSF, P[i], ("p" + i));
                }
            }
            else {
                // In the side view, P[0], P[1] and P[10] form a Bl-wide base of height R4.
                // P[2]..P[5] form a B-wide body from R4 up to R4+H+P, the same top as the front
                // view's P[10].
                P[0].x = 0;
                P[0].y = 0;
                P[1].x = (P[0].x + (this.fBl / 2));
                P[1].y = P[0].y;
                P[2].x = P[0].x;
                P[2].y = (P[0].y + this.fR4);
                P[3].x = (P[2].x + (this.fB / 2));
                P[3].y = P[2].y;
                P[4].x = P[3].x;
                P[4].y = ((P[3].y + this.fH) + this.fP);
                P[5].x = P[0].x;
                P[5].y = P[4].y;
                // Only the y of P[30]..P[32] is needed, to give P[6]–P[7] the front view's
                // R1-circle height at Q/2 and P[8]–P[9] the level of P[31].
                P[30].y = ((P[2].y + this.fH) - this.fR1);
                P[32].y = (P[30].y + (this.fR1 * calcUnit.Sin360(120)));
                P[31].y = (P[32].y + (this.fR2 * calcUnit.Sin360(300)));
                P[6].x = P[0].x;
                P[6].y = (P[30].y 
                            + (this.fR1 
                            * Math.Cos(Math.Asin(((this.fQ / 2) / this.fR1)))));
                P[7].x = P[4].x;
                P[7].y = P[6].y;
                P[8].x = P[0].x;
                P[8].y = P[31].y;
                P[9].x = P[7].x;
                P[9].y = P[8].y;
                P[10].x = P[1].x;
                P[10].y = P[2].y;
                this.SetLayerColorLineTyp(LineTypes.FOR_PARTLINES);
                // Each half is built from x=P[0].x=0 outward and mirrored there.
                this.AddMirrorXPolyLine(new List<Point2D>() {
                            P[0], 
                            P[1], 
                            P[10]}, P[0].x);
                this.AddMirrorXPolyLine(new List<Point2D>() {
                            P[2], 
                            P[3], 
                            P[4], 
                            P[5]}, P[0].x);
                this.AddMirrorXLine(P[6], P[7], P[0].x);
                this.AddMirrorXLine(P[8], P[9], P[0].x);
                pMSF.x = 0;
                pMSF.y = 0;
                i = 0;
                for (; (i <= 10); i = (i + 1)) {
                    this.AddMarkPoint(pMSF, P[i], ("p" + i));
                }
            }
        }

        public class Creator : PartCreatorBase, IPartCreatorFromType, IPartCreator {
            
            public override bool IsResponsibleFor(string PartNo) {
                // Claims type numbers beginning with "76".
                return PartNo.StartsWith("76");
            }
            
            public IPart Create(IPartFactory PartFactory, ICreateParameter Parameter) {
                // A foreign type number produces null.
                if (!this.IsResponsibleFor(Parameter.TypeNo)) {
                    return null;
                }
                return new TTyp76(PartFactory, Parameter);
            }
        }
    }
}
