/*
 * Builds the 2D drawing of a 79 part whose type number has 19, 29, 59 or 69 in characters 4 and 5,
 * assembled from Typ21, Typ79_3x, Typ61 and Typ65 sub-parts from the part factory. TableName and
 * FilterExpression give the table Typ7919 and the Lmax/E row condition. MapDimsToProperties copies
 * Parameter1 into L, Parameter2 into E and the row's Lmax. GenerateElements stacks the sub-parts
 * at heights derived from E and their own E, B and X values: twice across the front view and once
 * on the centre line in other views. Assigning L runs GenerateElements again.
 */
using System;
using System.Collections.Generic;
using Draw2D;
using Interface2D;
using uTypes;
using uIntTyp79_19;
using calcUnit;

namespace uTyp79_19
{
    public class TTyp79_19 : uPart.TPart, Draw2D.IDraw, uPartInterfaces.IPart, Draw2D.IDebug, uIntTyp79_19.ITyp79_19, uPartInterfaces.IPart_Dyn_L_Dim
    {
        /// <summary>
        /// The part constructor is private, so this nested creator is how TTyp79_19 is built from
        /// outside the class.
        /// </summary>
        public class Creator: PartCreatorBase, IPartCreatorFromType //TTyp79_19
        {
            public override bool IsResponsibleFor(string PartNo)
            {
                // Characters 4 and 5 select "19", "29", "59" or "69". A number shorter than six
                // characters is not matched.
                string s = PartNo.Length >= 6 ? PartNo.Substring(4, 2) : "";
                return PartNo.StartsWith("79") && ((s == "19") || (s == "29")|| (s == "59")|| (s == "69"));
            }

            /// <summary>
            /// Returns null rather than throwing for an unmatched Parameter.TypeNo, so the result
            /// must be checked before use.
            /// </summary>
            public uPartInterfaces.IPart Create(IPartFactory PartFactory, ICreateParameter Parameter)
            {
                if (!IsResponsibleFor(Parameter.TypeNo))
                    return null;
                else
                    return new TTyp79_19(PartFactory, Parameter);
            }
        } // Creator


        #region lokale Felder

        /// <summary>
        /// Drawing length from Parameter1; in the front view the two groups sit at fL/2 scaled by
        /// calcUnit.Posneg.
        /// </summary>
        private double fL;
        /// <summary>
        /// Lmax of the table row, passed to Typ79_3x as its Parameter2.
        /// </summary>
        private double fLmax;

        #endregion

        #region Konstruktoren und Destruktor

        private TTyp79_19(IPartFactory PartFactory, ICreateParameter Parameter)
            : base(PartFactory, Parameter)
        {
        }

        #endregion

        #region Overrides

        protected override string TableName
        {
            get
            {
                return "Typ7919";
            }
        }

        protected override string FilterExpression
        {
            get
            {
                // The Lmax bound comes from Parameter1 and the E bound from Parameter2, both
                // written with a dot decimal separator. The doubled braces leave a literal "{0}",
                // e.g. 800 and 250 give "(Typ = '{0}') and (Lmax >= 800) and (E <= 250) order by
                // Typ, Lmax, E".
                return String.Format( System.Globalization.CultureInfo.GetCultureInfo("en-US"), "(Typ = '{{0}}') and (Lmax >= {0}) and (E <= {1}) order by Typ, Lmax, E", Parameter1, Parameter2);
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
            // Every assignment rebuilds the drawing through GenerateElements, with new sub-parts
            // from the factory.
            set
            {
                fL = value;
                GenerateElements();
            }
        }

        #region read only
        // ***** Schlagwort "read only" *****

        public double Lmax
        {
            get
            {
                return fLmax;
            }
        }

        #endregion

        #endregion

        #region Protected Functions

        /// <summary>
        /// No table E is stored here; GenerateElements reads Dims["E"] directly each time it sizes
        /// Typ21.
        /// </summary>
        protected override void MapDimsToProperties()
        {
            fTypeNo = Dims["Typ"].AsString;
            fE = Parameter2;
            fL = Parameter1;
            fLmax = Dims["Lmax"].AsFloat;

        }

        protected override void GenerateElements()
        {
            base.GenerateElements();

            #region locale Variablen

            // Only Points[0] is used, as the (0,0) reference for the mark points.
            List<Point2D> Points = CreatePoints(41);
    
            Point2D P = new Point2D();
            double apos;
            double A;
            double E__PosBlock;
            double Zapfenposition;

            uIntTyp65.ITyp65 	nTyp65; 
            uIntTyp21.ITyp21 	nTyp21; 
            uIntTyp61.ITyp61     nTyp61;
            uIntTyp79_3x.ITyp79_3x nTyp79_3x;
            uIntTyp21.ITyp21 	nTyp21_2; 
            uIntTyp65.ITyp65 	nTyp65_2; 
            uIntTyp61.ITyp61     nTyp61_2;
            
            #endregion

            #region calculating the points of the PartLines

            // This Parameter1 is the part of Parameter2 beyond the table E.
            nTyp21 = (uIntTyp21.ITyp21)this.fPartFactory.CreatePart( new CreateParameter(){Parameter1 = Parameter2 - Dims["E"].AsFloat, TypeNo=Dims["Typ21"].AsString, View=this.viewMode, Position=this.Origin});

            // Created before Typ61 because the Typ61 parameter is this part's E.
            nTyp79_3x = (uIntTyp79_3x.ITyp79_3x)this.fPartFactory.CreatePart( new CreateParameter(){TypeNo=Dims["Typ793"].AsString, View=this.viewMode, Position=this.Origin, Parameter1 = Parameter1, Parameter2 = fLmax});

            nTyp61 = (uIntTyp61.ITyp61)this.fPartFactory.CreatePart( new CreateParameter(){TypeNo=Dims["Typ61"].AsString, View=this.viewMode, Position=this.Origin, Parameter1 = nTyp79_3x.E});

                A = fE;

                E__PosBlock = 0;
                // Example: a Typ79_3x E of 80 places Typ61 at apos = -80.
                apos = -(nTyp79_3x.E);

                // Unlike the Typ18 variant, Typ21's X is added back: fE = 500, Typ21 E = 60 and X
                // = 5 give Zapfenposition = 445.
                Zapfenposition = A - nTyp21.E + nTyp21.X; 

                double temp1 = Zapfenposition - apos;
                // Continuing: temp1 = 445 - (-80) = 525, and with Typ61 B = 30 and X = 10, temp2 =
                // 525 + 5 - 30 + 10 = 510; Typ21's X thus counts twice in total.
                double temp2 = System.Math.Abs(temp1) + nTyp21.X - nTyp61.B + nTyp61.X;
                
                // Typ65 depends on temp2, so Typ21, Typ79_3x and Typ61 have to be created first.
                nTyp65 = (uIntTyp65.ITyp65)this.fPartFactory.CreatePart(new CreateParameter(){TypeNo=Dims["Typ65"].AsString, View=this.viewMode, Position=this.Origin, Parameter1 = temp2});

                Points[0].x = 0;
                Points[0].y = 0;

                #region Zeichnen

                if (viewMode == Views.Front)
                {
                    // Second-side instances built with the same parameters as the first. Typ21
                    // uses this part's own view here, in both instances.
                    nTyp21_2 = (uIntTyp21.ITyp21)this.fPartFactory.CreatePart(new CreateParameter(){TypeNo=Dims["Typ21"].AsString, View=this.viewMode, Position=this.Origin, Parameter1 = Parameter2 - Dims["E"].AsFloat});

                    nTyp61_2 = (uIntTyp61.ITyp61)this.fPartFactory.CreatePart(new CreateParameter(){TypeNo=Dims["Typ61"].AsString, View=this.viewMode, Position=this.Origin, Parameter1 = nTyp79_3x.E});
                    nTyp65_2 = (uIntTyp65.ITyp65)this.fPartFactory.CreatePart(new CreateParameter(){TypeNo=Dims["Typ65"].AsString, View=this.viewMode, Position=this.Origin, Parameter1 = temp2});


                    this.SetLayerColorLineTyp(LineTypes.FOR_PARTLINES);

                    for (int i1 = 0; i1 <= 1; i1++)
                    {
                        // The two passes differ only in x, fL/2 scaled by calcUnit.Posneg(i1).
                        // Each pass places Typ21 at A, Typ65 at Zapfenposition and Typ61, turned
                        // 180 degrees, at apos.
                        P.x = 0 + calcUnit.calcUnit.Posneg(i1) * fL / 2;
                        P.y = A;
                        AddMarkPoint(Points[0], P, "Typ21 - p (" + i1 + ")");

                        if (i1 == 0)
                        {
                            nTyp21.Position = P;
                            this.fElements.Add((Draw2D.IDraw)nTyp21);
                        }
                        else
                        {
                            nTyp21_2.Position = P;
                            this.fElements.Add((Draw2D.IDraw)nTyp21_2);
                        }

                        P.y = Zapfenposition;
                        AddMarkPoint(Points[0], P, "Typ67 - p (" + i1 + ")");
                        if (i1 == 0)
                        {
                            nTyp65.Position = P;
                            this.fElements.Add((Draw2D.IDraw)nTyp65);
                        }
                        else
                        {
                            nTyp65_2.Position = P;
                            this.fElements.Add((Draw2D.IDraw)nTyp65_2);
                        }

                        P.y = apos;
                        AddMarkPoint(Points[0], P, "Typ61 - p (" + i1 + ")");
                        if (i1 == 0)
                        {
                            nTyp61.Position = P;
                            nTyp61.Rotation = new Degree(180);
                            this.fElements.Add((Draw2D.IDraw)nTyp61);
                        }
                        else
                        {
                            nTyp61_2.Position = P;
                            nTyp61_2.Rotation = new Degree(180);
                            this.fElements.Add((Draw2D.IDraw)nTyp61_2);
                        }
                    }

                    // The block sits at (0, 0) and is added once, after both side groups.
                    P.x = 0;
                    P.y = E__PosBlock;
                    AddMarkPoint(Points[0], P, "Typ79..34 - p");
                    nTyp79_3x.Position = P;
                    this.fElements.Add((Draw2D.IDraw)nTyp79_3x);
                    

                }
                else
                {
                    // Views other than Front draw a single group on x = 0 with the same heights,
                    // then the block at (0, 0).
                    P.x = 0;
                    P.y = A;
                    AddMarkPoint(Points[0], P, "Typ21 - p");
                    nTyp21.Position = P;
                    this.fElements.Add((Draw2D.IDraw)nTyp21);

                    P.y = Zapfenposition;
                    AddMarkPoint(Points[0], P, "Typ67 - p");
                    nTyp65.Position = P;
                    this.fElements.Add((Draw2D.IDraw)nTyp65);

                    P.y = apos;
                    AddMarkPoint(Points[0], P, "Typ61 - p");
                    nTyp61.Position = P;
                    nTyp61.Rotation = new Degree(180);
                    this.fElements.Add((Draw2D.IDraw)nTyp61);

                    P.x = 0;
                    P.y = E__PosBlock;
                    AddMarkPoint(Points[0], P, "Typ79..34 - p");
                    nTyp79_3x.Position = P;
                    this.fElements.Add((Draw2D.IDraw)nTyp79_3x);
                    
                    
                }

                #endregion
            
            #endregion
        }

        #endregion

        #region public functions


        #endregion
    } //TTyp79_19
}
