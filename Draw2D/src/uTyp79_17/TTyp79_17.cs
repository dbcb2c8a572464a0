/*
 * Builds the 2D drawing of a 79 part whose type number has 17, 27, 37, 47, 57 or 67 in characters
 * 4 and 5. It draws no lines of its own; it is made up of Typ18, Typ79_3x, Typ61 and Typ65
 * sub-parts from the part factory. TableName and FilterExpression give the table Typ7917 and the
 * Lmax/E row condition. MapDimsToProperties fills fL, fE, fLmax and fE_BlockPos0 from the
 * parameters and Dims, and GenerateElements reads all four. GenerateElements places the sub-parts
 * at heights derived from E and their own E, B and X values: two groups in the front view, one on
 * the centre line otherwise. Assigning L runs GenerateElements again.
 */
using System;
using System.Collections.Generic;
using Draw2D;
using Interface2D;
using uTypes;
using calcUnit;
using uIntTyp79_17;

namespace uTyp79_17
{
    public class TTyp79_17 : uPart.TPart, Draw2D.IDraw, uPartInterfaces.IPart, Draw2D.IDebug, uIntTyp79_17.ITyp79_17, uPartInterfaces.IPart_Dyn_L_Dim
    {
        /// <summary>
        /// The part constructor is private, so this nested creator is how TTyp79_17 is built from
        /// outside the class.
        /// </summary>
        public class Creator: PartCreatorBase, IPartCreatorFromType //TTyp79_17
        {
            public override bool IsResponsibleFor(string PartNo)
            {
                // The length check stops Substring(4, 2) from throwing on short numbers before the
                // "79" prefix test is applied.
                string s = PartNo.Length >= 6 ? PartNo.Substring(4, 2) : "";
                // Characters 4 and 5 select "17", "27", "37", "47", "57" or "67". A number shorter
                // than six characters is not matched.
                return PartNo.StartsWith("79") && ((s == "17") || (s == "27")|| (s == "37")|| (s == "47")|| (s == "57")|| (s == "67"));
            }

            /// <summary>
            /// Returns null rather than throwing when Parameter.TypeNo is not matched, so a caller
            /// has to check the result.
            /// </summary>
            public uPartInterfaces.IPart Create(IPartFactory PartFactory, ICreateParameter Parameter)
            {
                if (!IsResponsibleFor(Parameter.TypeNo))
                    return null;
                else
                    return new TTyp79_17(PartFactory, Parameter);
            }
        } // Creator


        #region lokale Felder

        /// <summary>
        /// Drawing length from Parameter1, changeable through L; in the front view the two sub-part
        /// groups sit at fL/2 scaled by calcUnit.Posneg.
        /// </summary>
        private double fL;
        /// <summary>
        /// The table row's own E, kept apart from fE (the requested Parameter2); GenerateElements
        /// subtracts it from Parameter2 to size Typ18.
        /// </summary>
        private double fE_BlockPos0;
        /// <summary>
        /// Lmax of the table row, passed on as Parameter2 of the Typ79_3x sub-part.
        /// </summary>
        private double fLmax;

        #endregion

        #region Konstruktoren und Destruktor

        private TTyp79_17(IPartFactory PartFactory, ICreateParameter Parameter)
            : base(PartFactory, Parameter)
        {
        }

        #endregion

        #region Overrides

        protected override string TableName
        {
            get
            {
                return "Typ7917";
            }
        }

        /// <summary>
        /// en-US formatting writes decimals with a dot. The doubled braces come out as a literal
        /// "{0}" in the result, e.g. Parameter1 = 1200.5 and Parameter2 = 300 give "(Typ = '{0}')
        /// and (Lmax &gt;= 1200.5) and (E &lt;= 300) order by Typ, Lmax, E".
        /// </summary>
        protected override string FilterExpression
        {
            get
            {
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
            // Each assignment calls GenerateElements, which asks the factory for a new set of
            // sub-parts.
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
        /// fE takes the requested Parameter2 and fE_BlockPos0 takes the table E, so the two can
        /// differ; GenerateElements works from their difference.
        /// </summary>
        protected override void MapDimsToProperties()
        {
            fTypeNo = Dims["Typ"].AsString;
            fE = Parameter2;
            fL = Parameter1;
            fLmax = Dims["Lmax"].AsFloat;
            fE_BlockPos0 = Dims['E'].AsFloat;
        }

        protected override void GenerateElements()
        {
            base.GenerateElements();

            #region locale Variablen

            // Only Points[0] is used below, as the (0,0) reference for every mark point.
            List<Point2D> Points = CreatePoints(41);
    
            Point2D P = new Point2D();
            double apos;
            double A;
            double E__PosBlock;
            double Zapfenposition;
            Views OtherView;
            uIntTyp18.ITyp18     nTyp18;
            uIntTyp65.ITyp65     nTyp65;
            uIntTyp61.ITyp61     nTyp61;
            uIntTyp79_3x.ITyp79_3x nTyp79_3x;
            uIntTyp18.ITyp18     nTyp18_2;
            uIntTyp65.ITyp65     nTyp65_2;
            uIntTyp61.ITyp61     nTyp61_2;

            #endregion

            #region calculating the points of the PartLines

                // Typ18 is drawn in its Front view when this part is in its top view (Front), and
                // in its top view (Side) otherwise. All other parts use viewMode.
                OtherView = Views.Side;
                if (viewMode==Views.Front)
                    OtherView = Views.Front;
           
                // Parameter1 is the amount by which the requested E exceeds the table E, e.g.
                // Parameter2 = 500 and table E = 420 give 80.
                nTyp18 = (uIntTyp18.ITyp18)this.fPartFactory.CreatePart(new CreateParameter(){TypeNo=Dims["Typ18"].AsString, View=OtherView, Position=this.Origin, Parameter1 = Parameter2 - fE_BlockPos0});

                // Created before Typ61 because the Typ61 parameter is this sub-part's E.
                nTyp79_3x = (uIntTyp79_3x.ITyp79_3x)this.fPartFactory.CreatePart(new CreateParameter(){TypeNo=Dims["Typ793"].AsString, View=this.viewMode, Position=this.Origin, Parameter1 = Parameter1, Parameter2 = fLmax});
                nTyp61 = (uIntTyp61.ITyp61)this.fPartFactory.CreatePart(new CreateParameter(){TypeNo=Dims["Typ61"].AsString, View=this.viewMode, Position=this.Origin, Parameter1 = nTyp79_3x.E});

                A = fE;

                E__PosBlock = 0;
                // Typ61 sits below the block origin by the Typ79_3x E, e.g. E = 80 gives apos =
                // -80.
                apos = -(nTyp79_3x.E);

                // Example: fE = 500 and a Typ18 E of 60 give Zapfenposition = 440.
                Zapfenposition = A - nTyp18.E; 

                
                double temp1 = Zapfenposition - apos;
                // Continuing the example: temp1 = 440 - (-80) = 520, and with Typ61 B = 30 and X =
                // 10, temp2 = 520 - 30 + 10 = 500.
                double temp2 = System.Math.Abs(temp1) + (-nTyp61.B) + nTyp61.X;


                // Typ65 is sized from temp2, so Typ18, Typ79_3x and Typ61 must all exist before
                // this call.
                nTyp65 = (uIntTyp65.ITyp65)this.fPartFactory.CreatePart(new CreateParameter(){TypeNo=Dims["Typ65"].AsString, View=this.viewMode, Position=this.Origin, Parameter1 = temp2});

                Points[0].x = 0;
                Points[0].y = 0;

                #region Zeichnen

                if (viewMode == Views.Front)
                {
                    // Separate instances for the second side, because each side sets its own
                    // Position and both objects are added to fElements; they use the same
                    // parameters as the first set.
                    nTyp18_2 = (uIntTyp18.ITyp18)this.fPartFactory.CreatePart(new CreateParameter(){TypeNo=Dims["Typ18"].AsString, View=OtherView, Position=this.Origin, Parameter1 = Parameter2 - fE_BlockPos0});

                    nTyp61_2 = (uIntTyp61.ITyp61)this.fPartFactory.CreatePart(new CreateParameter(){TypeNo=Dims["Typ61"].AsString, View=this.viewMode, Position=this.Origin, Parameter1 = nTyp79_3x.E});

                    nTyp65_2 = (uIntTyp65.ITyp65)this.fPartFactory.CreatePart(new CreateParameter(){TypeNo=Dims["Typ65"].AsString, View=this.viewMode, Position=this.Origin, Parameter1 = temp2});

                    this.SetLayerColorLineTyp(LineTypes.FOR_PARTLINES);

                    for (int i1 = 0; i1 <= 1; i1++)
                    {
                        // Pass 0 and pass 1 differ only in x, fL/2 scaled by calcUnit.Posneg(i1);
                        // each pass then places Typ18 at A, Typ65 at Zapfenposition and Typ61 at
                        // apos.
                        P.x = 0 + calcUnit.calcUnit.Posneg(i1) * fL / 2;
                        P.y = A;
                        AddMarkPoint(Points[0], P, "Typ18 - p (" + i1 + ")");
                        if (i1 == 0)
                        {
                            nTyp18.Position = P;

                            this.fElements.Add((Draw2D.IDraw)nTyp18);
                        }
                        else
                        {
                            nTyp18_2.Position = P;

                            this.fElements.Add((Draw2D.IDraw)nTyp18_2);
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
                            // Typ61 is turned 180 degrees wherever it is placed.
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
                }
                else
                {
                    // Any view other than Front draws one group on the centre line x = 0, with the
                    // same heights as the front view.
                    P.x = 0;
                    P.y = A;
                    AddMarkPoint(Points[0], P, "Typ18 - p");
                    nTyp18.Position = P;

                    this.fElements.Add((Draw2D.IDraw)nTyp18);

                    P.y = Zapfenposition;
                    AddMarkPoint(Points[0], P, "Typ67 - p");
                    nTyp65.Position = P;

                    this.fElements.Add((Draw2D.IDraw)nTyp65);

                    P.y = apos;
                    AddMarkPoint(Points[0], P, "Typ61 - p");
                    nTyp61.Position = P;
                    nTyp61.Rotation = new Degree(180);

                    this.fElements.Add((Draw2D.IDraw)nTyp61);
                }

                // In every view the Typ79_3x block goes at (0, 0) and is added after the other
                // sub-parts.
                P.x = 0;
                P.y = E__PosBlock;
                AddMarkPoint(Points[0], P, "Typ79..34 - p");
                nTyp79_3x.Position = P;

                this.fElements.Add((Draw2D.IDraw)nTyp79_3x);

                #endregion

            #endregion
        }

        #endregion

        #region public functions


        #endregion
    } //TTyp79_17
}
