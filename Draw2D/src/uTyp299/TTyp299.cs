/*
 * Draws a two-plate stop in front view. Its dimensions come from the part table row, but the
 * installed height E comes from Parameter1 and can be changed later through E_Dyn, which redraws
 * the part. GenerateElements builds the right half of the outline and mirrors each edge about x =
 * 0. The nested Creator claims type numbers that start with "29" and have '9' as their fifth
 * character.
 */
using System;
using System.Collections.Generic;

using uTypes;
using uPart;
using calcUnit;

namespace uTyp299
{
    /// <summary>
    /// Begrenzungsanschlag-Ausfuehrung
    /// </summary>
    public class TTyp299 : TPart, uIntTyp299.ITyp299, uPartInterfaces.IPart_Dyn_E_Dim
    {
        /// <summary>
        /// Only the nested Creator builds this, for "29" numbers whose fifth character is '9'.
        /// </summary>
        private TTyp299(Draw2D.IPartFactory PartFactory, Draw2D.ICreateParameter Parameter)
            : base(PartFactory, Parameter)
        {
        }

        protected override void MapDimsToProperties()
        {
            fTypeNo = Dims["Typ"].AsString;
            viewMode = Interface2D.Views.Front;

            fB = Dims['B'].AsFloat;
            fS = Dims['S'].AsFloat;
            fA = Dims['A'].AsFloat;
            fE_min = Dims["E_min"].AsFloat;
            fE_max = Dims["E_max"].AsFloat;
            // fE comes from Parameter1, not from Dims, so the drawn height follows the caller's
            // value rather than the table row.
            fE = Parameter1;
        }


        protected override void GenerateElements()
        {
            base.GenerateElements();

            // Points 0-3 lie on the axis at heights E, E-S, S and 0, and points 4-9 form the right
            // outline. Example: E=100, S=10, B=60, A=20 gives plates 60 wide at y 0..10 and
            // 90..100, joined by a web 20 wide from y 10 to 90. When E is below 2S, E-S falls
            // under S and the plates overlap.
            List<Point2D> pts = CreatePoints(12);

            pts[0].x = 0;
            pts[0].y = fE;
            pts[1].x = 0;
            pts[1].y = fE - fS;
            pts[2].x = 0;
            pts[2].y = fS;
            pts[3].x = 0;
            pts[3].y = 0;

            pts[4].x = fB / 2;
            pts[4].y = pts[3].y;
            pts[5].x = pts[4].x;
            pts[5].y = pts[2].y;

            pts[6].x = fA / 2;
            pts[6].y = pts[2].y;
            pts[7].x = pts[6].x;
            pts[7].y = pts[1].y;
            pts[8].x = pts[4].x;
            pts[8].y = pts[1].y;

            pts[9].x = pts[8].x;
            pts[9].y = pts[0].y;

            pts[10].x = 0;
            pts[10].y = pts[0].y + 20;
            pts[11].x = 0;
            pts[11].y = pts[3].y - 20;

            SetLayerColorLineTyp(Draw2D.LineTypes.FOR_PARTLINES);

            // Each right-half edge is passed with pts[0].x (0) as mirror position, so no left-half
            // points are computed.
            AddMirrorXLine(pts[0], pts[9], pts[0].x);
            AddMirrorXLine(pts[9], pts[8], pts[0].x);
            AddMirrorXLine(pts[8], pts[1], pts[0].x);

            AddMirrorXLine(pts[7], pts[6], pts[0].x);
            AddMirrorXLine(pts[2], pts[5], pts[0].x);
            AddMirrorXLine(pts[5], pts[4], pts[0].x);
            AddMirrorXLine(pts[4], pts[3], pts[0].x);

            SetLayerColorLineTyp(Draw2D.LineTypes.FOR_CENTERLINES);

            AddLine(pts[10], pts[11]);

            // Every point is marked as p0..p11, with pts[6] as the first argument.
            for (int i = 0; i < pts.Count; i++)
            {
                AddMarkPoint(pts[6], pts[i], "p" + i);
            }
        }

        #region ITyp299 Members

        public double B
        {
            get { return fB; }
        }

        public double S
        {
            get { return fS; }
        }

        public double A
        {
            get { return fA; }
        }

        public double E_min
        {
            get { return fE_min; }
        }

        public double E_max
        {
            get { return fE_max; }
        }

        #endregion

        #region Member declaration
        private double fB, fS, fA, fE_min, fE_max;
        #endregion

        #region IPart_Dyn_E_Dim Members

        public double E_Dyn
        {
            get
            {
                return E;
            }

            set
            {
                // Only fE changes and the table dimensions stay. GenerateElements then rebuilds
                // the geometry from the new height.
                fE = value;
                GenerateElements();
            }
        }

        #endregion

        /// <summary>
        /// Tabellenname für Part-Tabelle berechnen
        /// </summary>
        protected override string TableName
        {
            get
            {
                return "Typ299";
            }
        }

        public class Creator : Draw2D.PartCreatorBase, Draw2D.IPartCreatorFromType
        {
            public override bool IsResponsibleFor(string PartNo)
            {
                // Checking the length first keeps PartNo[4] in range. Example: "291290" has '9' at
                // index 4 and is taken here, while "291200" goes to the TTyp29fs creator.
                if (PartNo.Length < 6)
                {
                    return false;
                }
                return (PartNo.StartsWith("29") && PartNo[4] == '9');
            }
            public uPartInterfaces.IPart Create(Draw2D.IPartFactory PartFactory, Draw2D.ICreateParameter Parameter)
            {
                // Create checks the type number again, so a number this creator does not claim
                // yields null.
                if (!IsResponsibleFor(Parameter.TypeNo))
                {
                    return null;
                }
                return new TTyp299(PartFactory, Parameter);
            }
        }
    }
}
