/*
 * Draws a 79 part whose type number has 26 or 76 in characters 4 and 5. It combines its own
 * outline lines, built on U-profile dimensions, with Typ25 and Typ72 sub-parts from the part
 * factory. TableName selects table Typ7926; FilterExpression is not overridden here.
 * MapDimsToProperties sets E to 0, takes L from Parameter1 and copies the profile, plate and
 * weight values from Dims. GenerateElements computes the points of one half and hands each segment
 * to the mirroring draw calls with P1.x as the axis: a lengthwise outline in the front view, or a
 * cross-section with rounded corners in any other view. Assigning L runs GenerateElements again.
 */
using System;
using Draw2D;
using Interface2D;
using uTypes;
using uIntTyp79_26;
using calcUnit;

namespace uTyp79_26
{
    public class TTyp79_26 : uPart.TPart, Draw2D.IDraw, uPartInterfaces.IPart, Draw2D.IDebug, uIntTyp79_26.ITyp79_26, uPartInterfaces.IPart_Dyn_L_Dim
    {
        /// <summary>
        /// The part constructor is private, so this nested creator is how TTyp79_26 is built from
        /// outside the class.
        /// </summary>
        public class Creator: PartCreatorBase, IPartCreatorFromType //TTyp79_26
        {
            public override bool IsResponsibleFor(string PartNo)
            {
                // A part number shorter than six characters is not matched. Characters 4 and 5
                // must read "26" or "76".
                string s = PartNo.Length >= 6 ? PartNo.Substring(4, 2) : "";
                return PartNo.StartsWith("79") && ((s == "26") || (s == "76"));
            }

            /// <summary>
            /// Returns null for an unmatched Parameter.TypeNo instead of throwing, so callers must
            /// check the result.
            /// </summary>
            public uPartInterfaces.IPart Create(IPartFactory PartFactory, ICreateParameter Parameter)
            {
                if (!IsResponsibleFor(Parameter.TypeNo))
                    return null;
                else
                    return new TTyp79_26(PartFactory, Parameter);
            }
        } // Creator


        #region lokale Felder

        /// <summary>
        /// Drawing length from Parameter1; it sets the front-view half length fL/2 and the position
        /// of the Typ25/Typ72 pairs.
        /// </summary>
        private double fL;
        /// <summary>
        /// L_min and L_max are copied from the table and only exposed; the L setter does not
        /// compare against them.
        /// </summary>
        private double fL_min;
        private double fL_max;

        /// <summary>
        /// Outer width basis for the side view, whose profile edge lies at fB/2.
        /// </summary>
        private double fB;
        /// <summary>
        /// Extends the front-view outline to fL/2 + fC and shifts the plate by fC/2.
        /// </summary>
        private double fC;
        private double fU;
        private double fF;
        /// <summary>
        /// The weight values are copied from Dims and exposed read-only; the drawing does not read
        /// them.
        /// </summary>
        private double fGew_L1000;
        private double fGew_je_100mm;
        /// <summary>
        /// Plate sizes: PL_B is its front-view width, PL_t its thickness in both views, PL_L its
        /// side-view length.
        /// </summary>
        private double fPL_B;
        private double fPL_t;
        private double fPL_L;

        #endregion

        #region Konstruktoren und Destruktor

        private TTyp79_26(IPartFactory PartFactory, ICreateParameter Parameter)
            : base(PartFactory, Parameter)
        {
        }

        #endregion

        #region Overrides

        protected override string TableName
        {
            get
            {
                return "Typ7926";
            }
        }
        #endregion

        #region Properties

        public double L
        {
            get
            {
                return fL;
            }
            // Each assignment calls GenerateElements, which rebuilds lines and sub-parts from the
            // new length.
            set
            {
                fL = value;
                GenerateElements();
            }
        }

        #region read only
        // ***** Schlagwort "read only" *****

        public double L_min
        {
            get
            {
                return fL_min;
            }
        }

        public double L_max
        {
            get
            {
                return fL_max;
            }
        }

        public double B
        {
            get
            {
                return fB;
            }
        }
        
        public double C
        {
            get
            {
                return fC;
            }
        }
        
        public double U
        {
            get
            {
                return fU;
            }
        }
        public double F
        {
            get
            {
                return fF;
            }
        }
        public double Gew_L1000
        {
            get
            {
                return fGew_L1000;
            }
        }
        public double Gew_je_100mm
        {
            get
            {
                return fGew_je_100mm;
            }
        }
        public double PL_B
        {
            get
            {
                return fPL_B;
            }
        }
        public double PL_t
        {
            get
            {
                return fPL_t;
            }
        }
        public double PL_L
        {
            get
            {
                return fPL_L;
            }
        }
        // ***** Schlagwort "read only" *****
        #endregion

        #endregion

        #region Protected Functions

        protected override void MapDimsToProperties()
        {
            fTypeNo = Dims["Typ"].AsString;
            // E is always 0 for this type; Parameter2 is instead passed on to Typ25 in
            // GenerateElements.
            fE = 0;
            fL = Parameter1;
            fL_min = Dims["L_min"].AsFloat;
            fL_max = Dims["L_max"].AsFloat;
            fB = Dims['B'].AsFloat;
            fC = Dims['C'].AsFloat; 
            fU = Dims['U'].AsFloat;
            fF = Dims['F'].AsFloat;
            fGew_L1000 = Dims["Gew_L1000"].AsFloat;
            fGew_je_100mm = Dims["Gew_je_100mm"].AsFloat;
            fPL_B = Dims["PL_B"].AsFloat;
            fPL_t = Dims["PL_t"].AsFloat;
            fPL_L = Dims["PL_L"].AsFloat;
        }

        protected override void GenerateElements()
        {
            base.GenerateElements();

            #region locale Variablen

            Point2D P1 = new Point2D(),
                    P2 = new Point2D(),
                    P3 = new Point2D(),
                    P4 = new Point2D(),
                    P5 = new Point2D(),
                    P6 = new Point2D(),
                    P7 = new Point2D(),
                    P8 = new Point2D(),
                    P11 = new Point2D(),
                    P12 = new Point2D(),
                    P13 = new Point2D(),
                    P14 = new Point2D(),
                    P1SEAB = new Point2D(),
                    P3SEAB = new Point2D(),
                    P4SEAB = new Point2D(),
                    P5SEAB = new Point2D(),
                    P6SEAB = new Point2D(),
                    P7SEAB = new Point2D(),
                    P8SEAB = new Point2D(),
                    P2SEAB = new Point2D(),
                    P2SEABMB = new Point2D(),
                    NearP = new Point2D(),
                    P901 = new Point2D(),
                    P902 = new Point2D(),
                    P903 = new Point2D(),
                    P904 = new Point2D(),
                    PFoot = new Point2D(),
                    PSeitlAnschl = new Point2D(),
                    P4SEA1 = new Point2D(),
                    P4SEA2 = new Point2D(),
                    P4SEAMB = new Point2D(),
                    P5SEA1 = new Point2D(),
                    P5SEA2 = new Point2D(),
                    P5SEAMB = new Point2D(),
                    P7SEAMB = new Point2D(),
                    X0 = new Point2D(),
                    P4SEADummy = new Point2D(),
                    P5SEADummy = new Point2D(),
                    PDummy1 = new Point2D(),
                    P21 = new Point2D(),
                    P22 = new Point2D(),
                    P23 = new Point2D(),
                    P24 = new Point2D();

            // Typ25 receives this part's Parameter2 as its Parameter1.
            uIntTyp25.ITyp25 Typ25 = (uIntTyp25.ITyp25)fPartFactory.CreatePart(new CreateParameter()
                {
                    TypeNo = this.Dims["Typ25"].AsString, 
                    View = viewMode, 
                    Position = Origin, 
                    Parameter1 = this.Parameter2
                });
            uIntTyp72.ITyp72 Typ72 = (uIntTyp72.ITyp72)fPartFactory.CreatePart(new CreateParameter()
                {
                    TypeNo = this.Dims["Typ72"].AsString, 
                    View = viewMode, 
                    Position = Origin
                });
            // tUProfile supplies Height, Flange, Width, Web, R1 and R2 for every outline point
            // below, and is created with length Parameter1.
            uUProfile.IUProfile tUProfile = uUProfile.TTypUProfile.CreateUProfile(fPartFactory, new CreateParameter()
                {
                    TypeNo = this.Dims["U_Profile"].AsString, 
                    View = viewMode, 
                    Position = Origin, 
                    Parameter1 = this.Parameter1
                });
            #endregion

            #region calculating the points of the PartLines

            // P1 and PFoot are both (0,0); PFoot is the reference for every mark point, P1 the
            // mirror axis and base of the outline.
            P1.x = 0;
            P1.y = 0;
            PFoot.x = 0;
            PFoot.y = 0;

            AddMarkPoint(PFoot, P1, "pBasis");

            if (viewMode == Views.Front)
            {
                // Example: fL = 1000 and fC = 50 give P2.x = 550; with Height 100 and Flange 10,
                // P3.y = -100, P5.y = -10 and P7.y = -90.
                P2.x = P1.x + fL / 2 + fC;
                P2.y = P1.y;

                P3.x = P2.x;
                P3.y = P2.y - tUProfile.Height;

                P4.x = P1.x;
                P4.y = P3.y;

                // P5–P6 and P7–P8 are lines one flange thickness inside the top and bottom edges.
                P5.x = P1.x;
                P5.y = P1.y - tUProfile.Flange;

                P6.x = P2.x;
                P6.y = P5.y;

                P7.x = P1.x;
                P7.y = P4.y + tUProfile.Flange;

                P8.x = P6.x;
                P8.y = P7.y;

                // The plate is centred on (fL + fC) / 2. Example: PL_B = 200 gives P11.x = (1000 +
                // 50 - 200) / 2 = 425 and P13.x = 625, and PL_t = 8 gives y = 8 above the top
                // edge.
                P11.x = P1.x + (fL + fC - fPL_B) / 2;
                P11.y = P1.y;
                P12.x = P11.x;
                P12.y = P11.y + fPL_t;
                P13.x = P12.x + fPL_B;
                P13.y = P12.y;
                P14.x = P13.x;
                P14.y = P11.y;

                // The centre line P901–P902 runs 20 above the top edge and 20 below the bottom
                // edge.
                P901.x = P1.x;
                P901.y = P1.y + 20;
                P902.x = P1.x;
                P902.y = P4.y - 20;
                P903.x = P1.x + fL / 2;
                P903.y = P901.y;

                // Example: Height 100, Typ72 E 30 and Typ25 E 40 give P904.y = -100 - 30 - 40 =
                // -170.
                P904.x = P903.x;
                P904.y = P4.y - Typ72.E - Typ25.E;

                #region Zeichnen

                SetLayerColorLineTyp(LineTypes.FOR_PARTLINES);

                // Only the half with x ≥ P1.x is computed; each call passes P1.x as the mirror
                // axis.
                AddMirrorXLine(P1, P2, P1.x);
                AddMirrorXLine(P2, P3, P1.x);
                AddMirrorXLine(P3, P4, P1.x);
                AddMirrorXLine(P5, P6, P1.x);
                AddMirrorXLine(P7, P8, P1.x);
                AddMirrorXLine(P11, P12, P1.x);
                AddMirrorXLine(P12, P13, P1.x);
                AddMirrorXLine(P13, P14, P1.x);


                for (int i1 = 0; i1 <= 1; i1++)
                {
                    // The second pass needs its own Typ25 and Typ72 objects so that each pair
                    // keeps its own Position once both are in fElements; the first pass uses the
                    // instances created above.
                    if (i1 == 1)
                    {
                        Typ25 = (uIntTyp25.ITyp25)fPartFactory.CreatePart(new CreateParameter()
                            {
                                TypeNo = this.Dims["Typ25"].AsString, 
                                View = viewMode, 
                                Position = Origin, 
                                Parameter1 = this.Parameter2
                            });
                        Typ72 = (uIntTyp72.ITyp72)fPartFactory.CreatePart(new CreateParameter()
                            {
                                TypeNo = this.Dims["Typ72"].AsString, 
                                View = viewMode, 
                                Position = Origin
                            });
                    }
                    // x is fL/2 scaled by calcUnit.Posneg(i1); y lies one Typ72 E below the bottom
                    // edge, e.g. -100 - 30 = -130. Both sub-parts share this point and are turned
                    // 180 degrees.
                    PSeitlAnschl.x = P1.x + fL / 2 * calcUnit.calcUnit.Posneg(i1);
                    PSeitlAnschl.y = P1.y - tUProfile.Height - Typ72.E;
                    AddMarkPoint(PFoot, PSeitlAnschl, "pSeitlAnschl (" + i1 + ")");
                    AddMarkPoint(PFoot, PSeitlAnschl, "pOriTyp25 (" + i1 + ")");
                    Typ25.Rotation = new Degree(180);
                    Typ25.Position = PSeitlAnschl;
                    fElements.Add((Draw2D.IDraw)Typ25);
                    Typ72.Rotation = new Degree(180);
                    Typ72.Position = PSeitlAnschl;
                    fElements.Add((Draw2D.IDraw)Typ72);
                }
                SetLayerColorLineTyp(LineTypes.FOR_CENTERLINES);
                AddLine(P901, P902);
                AddMirrorXLine(P903, P904, P1.x);
                #endregion

                // The mark points are recorded after drawing, relative to PFoot, under the labels
                // given here.
                AddMarkPoint(PFoot, P2, "p1");
                AddMarkPoint(PFoot, P3, "p2");
                AddMarkPoint(PFoot, P4, "p3");
                AddMarkPoint(PFoot, P5, "p4");
                AddMarkPoint(PFoot, P6, "p5");
                AddMarkPoint(PFoot, P7, "p6");
                AddMarkPoint(PFoot, P8, "p7");
                AddMarkPoint(PFoot, P901, "p91");
                AddMarkPoint(PFoot, P902, "p92");
                AddMarkPoint(PFoot, P903, "p93");
                AddMarkPoint(PFoot, P904, "p94");
                AddMarkPoint(PFoot, P11, "p11");
                AddMarkPoint(PFoot, P12, "p12");
                AddMarkPoint(PFoot, P13, "p13");
                AddMarkPoint(PFoot, P14, "p14");

            }
            else
            {

                // Example: fB = 300 and Width = 60 give P1SEAB.x = 90 and P2SEAB.x = 150; P8SEAB
                // and P7SEAB lie at -Height under them.
                P1SEAB.x = P1.x + fB / 2 - tUProfile.Width;
                P1SEAB.y = P1.y;

                P2SEAB.x = P1SEAB.x + tUProfile.Width;
                P2SEAB.y = P1SEAB.y;

                P8SEAB.x = P1SEAB.x;
                P8SEAB.y = P1SEAB.y - tUProfile.Height;

                P7SEAB.x = P2SEAB.x;
                P7SEAB.y = P8SEAB.y;

                // P2SEABMB is the centre of the outer top corner arc, R2 inside the outer edge;
                // P7SEAMB is the matching centre at the bottom.
                P2SEABMB.x = P2SEAB.x - tUProfile.R2;
                P2SEABMB.y = P2SEAB.y;

                P7SEAMB.x = P2SEABMB.x;
                P7SEAMB.y = P8SEAB.y;

                // X0 sits at mid-width, one Flange below the top; with R2 = 10, NearP is (140,
                // -10) in the example. GetKreisTangente takes these points, the radius and the
                // centre, and writes P3SEAB.
                X0.x = P1SEAB.x + tUProfile.Width / 2;
                X0.y = P1SEAB.y - tUProfile.Flange;

                NearP.x = P2SEABMB.x;
                NearP.y = P2SEABMB.y - tUProfile.R2;

                calcUnit.calcUnit.GetKreisTangente(tUProfile.R2, P2SEABMB, X0, NearP, ref P3SEAB);

                // Both dummy points share x = P1SEAB.x + Web, one at the top and one at the
                // bottom. They serve as the second line for P4SEAB and as inputs to both abrunden
                // calls.
                P4SEADummy.x = P1SEAB.x + tUProfile.Web;
                P4SEADummy.y = P1SEAB.y;
                P5SEADummy.x = P4SEADummy.x;
                P5SEADummy.y = P8SEAB.y;

                calcUnit.calcUnit.GetGeradenSchnittPkt4Pts(ref P4SEAB, X0, P3SEAB, P4SEADummy, P5SEADummy);

                P5SEAB.x = P4SEAB.x;
                // P5SEAB mirrors P4SEAB's distance from the top edge at the bottom. Because
                // P1SEAB.y is 0, Height 100 and P4SEAB.y = -12 give P5SEAB.y = -100 + 12 = -88.
                P5SEAB.y = P8SEAB.y + Math.Abs(Math.Abs(P1SEAB.y) - Math.Abs(P4SEAB.y));

                P6SEAB.x = P3SEAB.x;
                // P6SEAB is P3SEAB mirrored the same way against the bottom edge P7SEAB.
                P6SEAB.y = P7SEAB.y + Math.Abs(Math.Abs(P3SEAB.y) - Math.Abs(P2SEAB.y));

                // Each call rounds a web corner with radius R1, writing the arc points and centre
                // into the two named points and a centre point. PDummy1 is written by both calls
                // and is only marked afterwards.
                calcUnit.calcUnit.abrunden(P5SEADummy, P4SEADummy, P3SEAB, P4SEAB, tUProfile.R1, ref PDummy1, ref P4SEA2, ref P4SEA1, ref P4SEAMB);
                calcUnit.calcUnit.abrunden(P4SEADummy, P5SEADummy, P6SEAB, P5SEAB, tUProfile.R1, ref PDummy1, ref P5SEA2, ref P5SEA1, ref P5SEAMB);

                // The side-view plate is the rectangle from x = 0 to PL_L, PL_t above the top
                // edge, and is mirrored like the profile.
                P21.x = P1.x;
                P21.y = P1.y + fPL_t;

                P22.x = P21.x + fPL_L;
                P22.y = P21.y;

                P23.x = P22.x;
                P23.y = P1.y;

                P24.x = P1.x;
                P24.y = P1.y;

                #region Zeichnen

                SetLayerColorLineTyp(LineTypes.FOR_PARTLINES);

                // The outline runs around the half section from P1SEAB back to P1SEAB; each arc is
                // given by its centre, then its two end points.
                AddMirrorXLine(P1SEAB, P2SEAB, P1.x);
                AddMirrorXArcCenter2Points(P2SEABMB, P3SEAB, P2SEAB, P1.x);
                AddMirrorXLine(P3SEAB, P4SEA1, P1.x);
                AddMirrorXArcCenter2Points(P4SEAMB, P4SEA1, P4SEA2, P1.x);
                AddMirrorXLine(P4SEA2, P5SEA2, P1.x);
                AddMirrorXArcCenter2Points(P5SEAMB, P5SEA2, P5SEA1, P1.x);
                AddMirrorXLine(P5SEA1, P6SEAB, P1.x);
                AddMirrorXArcCenter2Points(P7SEAMB, P7SEAB, P6SEAB, P1.x);
                AddMirrorXLine(P7SEAB, P8SEAB, P1.x);
                AddMirrorXLine(P8SEAB, P1SEAB, P1.x);
                
                AddMirrorXLine(P21, P22, P1.x);
                AddMirrorXLine(P22, P23, P1.x);
                AddMirrorXLine(P23, P24, P1.x);
                // The side view has a single Typ25/Typ72 pair on the axis, at the same height as
                // in the front view and also turned 180 degrees.
                PSeitlAnschl.x = P1.x;
                PSeitlAnschl.y = P1.y - tUProfile.Height - Typ72.E;
                Typ25.Rotation = new Degree(180);
                Typ25.Position = PSeitlAnschl;
                fElements.Add((Draw2D.IDraw)Typ25);
                Typ72.Rotation = new Degree(180);
                Typ72.Position = PSeitlAnschl;
                fElements.Add((Draw2D.IDraw)Typ72);


                #endregion

                // The construction points are marked as well, including the dummies, centres and
                // X0, so every input of the tangent and rounding calls appears in the mark points.
                AddMarkPoint(PFoot, P1SEAB, "p1s");
                AddMarkPoint(PFoot, P2SEAB, "p2s");
                AddMarkPoint(PFoot, P3SEAB, "p3s");
                AddMarkPoint(PFoot, P4SEAB, "p4s");
                AddMarkPoint(PFoot, P5SEAB, "p5s");
                AddMarkPoint(PFoot, P6SEAB, "p6s");
                AddMarkPoint(PFoot, P7SEAB, "p7s");
                AddMarkPoint(PFoot, P8SEAB, "p8s");
                AddMarkPoint(PFoot, P4SEA1, "p4sa");
                AddMarkPoint(PFoot, P4SEA2, "p4sb");
                AddMarkPoint(PFoot, P4SEAMB, "p4sMB");
                AddMarkPoint(PFoot, P5SEA1, "p5sa");
                AddMarkPoint(PFoot, P5SEA2, "p5sb");
                AddMarkPoint(PFoot, P5SEAMB, "p5sMB");

                AddMarkPoint(PFoot, P2SEABMB, "p2sMB");
                AddMarkPoint(PFoot, P7SEAMB, "p7sMB");
                AddMarkPoint(PFoot, X0, "pX0");
                AddMarkPoint(PFoot, NearP, "pNear");
                AddMarkPoint(PFoot, P4SEADummy, "p4sDummy");
                AddMarkPoint(PFoot, P5SEADummy, "p5sDummy");
                AddMarkPoint(PFoot, PDummy1, "pDummy1");
                AddMarkPoint(PFoot, P21,"p21s");
                AddMarkPoint(PFoot, P22,"p22s");
                AddMarkPoint(PFoot, P23,"p23s");
                AddMarkPoint(PFoot, P24,"p24s");

                AddMarkPoint(PFoot, PSeitlAnschl, "pSeitlAnschl");
            }

            #endregion
        }

        #endregion

        #region public functions

        #endregion
    } //TTyp79_26
}
