/*
 * Builds the 2D outline of part type 63 from the dimension columns G, S and M. The nested creator
 * decides whether a request belongs to this type and, if so, constructs the part, whose
 * constructor hands the type number to DoCreate. MapDimsToProperties copies the columns into
 * fields, and GenerateElements derives nine points from them, then draws lines and arcs mirrored
 * about the vertical axis through pBasis and adds one labelled mark point per point. When an OD is
 * set, the row filter selects G values at or above it, ordered by G.
 */
using System;
using System.Globalization;
using System.Windows;
using uPart;
using uPartInterfaces;
using Draw2D;
using uTypes;

namespace uTyp63
{
    /// <summary>
    /// Winkeltyp 63
    /// </summary>
    public class TTyp63 : TPart, IDraw, IPart, IDebug, uIntTyp63.ITyp63
    {
        #region "private Data"
        //Practical Draw Members; loaded from database
        //winkel values
        protected double fG;
        protected double fS;
        protected double fM;
        protected uTypes.Point2D pBasis = new uTypes.Point2D();
        protected uTypes.Point2D p1 = new uTypes.Point2D();
        protected uTypes.Point2D p2 = new uTypes.Point2D();
        protected uTypes.Point2D p3 = new uTypes.Point2D();
        protected uTypes.Point2D p4 = new uTypes.Point2D();
        protected uTypes.Point2D p5 = new uTypes.Point2D();
        protected uTypes.Point2D p6 = new uTypes.Point2D();
        protected uTypes.Point2D p7 = new uTypes.Point2D();
        protected uTypes.Point2D p8 = new uTypes.Point2D();
        protected uTypes.Point2D p9 = new uTypes.Point2D();

        //markpoint center
        protected uTypes.Point2D cpMps = new uTypes.Point2D();
        #endregion

        #region "private Init"
        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="PartFactory">The PartFactory (interface) to be passed</param>
        /// <param name="parameter">The create parameter holding the TypeNo to construct a new TPart</param>
        private TTyp63(IPartFactory PartFactory, ICreateParameter parameter) :
            base(PartFactory, parameter)
        {
            DoCreate(PartFactory, parameter.TypeNo);
        }


        #endregion

        #region "private Methods"
        protected override string TableName { get { return "Typ63"; } }

        protected override string FilterExpression
        {
            get
            {
                // A zero or negative OD falls back to the base filter.
                if (0 < (OD))
                {
                    // Formatting with en-US keeps a decimal point, so OD 12.5 yields "G >= 12.5
                    // order by G" even under a culture that would write "12,5".
                    return string.Format(CultureInfo.GetCultureInfo("en-US"), "G >= {0} order by G", OD);
                }

                return base.FilterExpression;
            }
        }

        public double G
        {
            get { return fG; }
        }

        public double S
        {
            get { return fS; }
        }

        public double M
        {
            get { return fM; }
        }

        protected override void GenerateElements()
        {
            base.GenerateElements();
            //pBasis
            pBasis.x = 0.0;
            pBasis.y = 0.0;

            #region "eh"
            //points
            p1.x = pBasis.x + 0.4330125 * fS;
            p1.y = pBasis.y;
            
            p2.x = pBasis.x + 0.57735 * fS;
            p2.y = pBasis.y - 0.1 * fM;
            
            p3.x = p2.x;
            p3.y = pBasis.y - 0.9 * fM;

            p4.x = p1.x;
            p4.y = pBasis.y - fM;

            p5.x = pBasis.x + 0.288675 * fS;
            p5.y = p3.y;

            p6.x = p5.x;
            p6.y = p2.y;

            p7.x = pBasis.x;
            p7.y = p4.y;

            p8.x = pBasis.x - 0.288675 * fS;
            p8.y = p6.y;

            p9.x = p8.x;
            p9.y = p5.y;
            #endregion

            SetLayerColorLineTyp(LineTypes.FOR_PARTLINES);

            // The third argument gives the mirror axis x = pBasis.x, which is 0 here.
            AddMirrorXLine(p1, pBasis, pBasis.x);
            AddMirrorXLine(p2, p3, pBasis.x);
            AddMirrorXLine(p6, p5, pBasis.x);
            AddMirrorXLine(p4, p7, pBasis.x);

            AddMirrorXArc3Points(p2, p1, p6, pBasis.x);
            AddMirrorXArc3Points(p5, p4, p3, pBasis.x);
            // Not mirrored, because p6 and p8 already lie symmetric about x = 0 at the same
            // height.
            AddArc3Points(p6, pBasis, p8);
            // Likewise p9 and p5 are symmetric about the axis, with p7 on it.
            AddArc3Points(p9, p7, p5);

            //Mark points
            cpMps.x = 0.0;
            // Every mark point uses this centre, halfway down the depth M; with M = 20 it is (0,
            // −10).
            cpMps.y = -fM / 2.0;

            AddMarkPoint(cpMps, pBasis, "pBasis");
            AddMarkPoint(cpMps, p1, "p1");
            AddMarkPoint(cpMps, p2, "p2");
            AddMarkPoint(cpMps, p3, "p3");
            AddMarkPoint(cpMps, p4, "p4");
            AddMarkPoint(cpMps, p5, "p5");
            AddMarkPoint(cpMps, p6, "p6");
            AddMarkPoint(cpMps, p7, "p7");
            AddMarkPoint(cpMps, p8, "p8");
            AddMarkPoint(cpMps, p9, "p9");
        }

        protected override void MapDimsToProperties()
        {
            // eigene Datenbankspalten
            fTypeNo = Dims["Typ"].AsString;
            // These columns must exist in the loaded row before GenerateElements uses the fields.
            fG = Dims['G'].AsFloat;
            fS = Dims['S'].AsFloat;
            fM = Dims['M'].AsFloat;
            // 1.1547 is 2 × 0.57735, so fE equals the full width between p2 and its mirror image;
            // S = 10 gives 11.547.
            fE = 1.1547 * fS;
        }
        #endregion

        #region "Nested type: Creator"
        public class Creator : PartCreatorBase, IPartCreatorFromType, IPartCreator, IPartCreatorFromOD
        {
            /// <summary>
            /// Prüft, ob die Teilenummer zu diesem Typ gehört.
            /// </summary>
            /// <param name="PartNo">Die vom Client gelieferte Teilenummer.</param>
            public override bool IsResponsibleFor(string PartNo)
            {
                // Any part number beginning with these two characters matches, so "6301" counts as
                // well as "63".
                return PartNo.StartsWith("63");
            }

            public IPart Create(IPartFactory PartFactory, ICreateParameter Parameter)
            {
                // Null comes back only when OD is zero and the type number does not match; a
                // nonzero OD constructs the part whatever its type number.
                if ((0.0 == Parameter.OD) && (!IsResponsibleFor(Parameter.TypeNo)))
                {
                    return null;
                }
                return new TTyp63(PartFactory, Parameter);
            }

        }
        #endregion
    }
}
