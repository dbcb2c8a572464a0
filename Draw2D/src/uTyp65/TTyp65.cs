/*
 * Models a part for type numbers beginning with "65", "66" or "67" and draws its symmetric
 * outline. The nested Creator accepts or rejects a type number and builds the part.
 * MapDimsToProperties copies the table dimensions into fields and chooses the working length fL.
 * GenerateElements reads only those fields, so it depends on them having been filled first.
 */
using System;
using Draw2D;
using uPart;
using uTypes;
using System.Windows;
using uPartInterfaces;

namespace uTyp65
{
    public class TTyp65 : TPart, IDraw, IPart, IDebug,uIntTyp65.ITyp65
    {
        public class Creator : PartCreatorBase, IPartCreatorFromType
        {
            public override bool IsResponsibleFor(string PartNo)
            {
                return (PartNo.StartsWith("65") || PartNo.StartsWith("66") || PartNo.StartsWith("67"));
            }
            public IPart Create (IPartFactory PartFactory, ICreateParameter Parameter)
            {
                // Returns null, rather than throwing, for a type number this creator does not
                // claim, so callers must check the result.
                if (!IsResponsibleFor(Parameter.TypeNo)) { return null; } // not valid

                return new TTyp65(PartFactory,Parameter);
            }
        };

        override protected string TableName { get { return "Typ65"; } }

        double fD2;
        double fL;
        /// <summary>
        /// Holds the table's L value, which is the upper bound for the working length fL.
        /// </summary>
        double fL_max;
        double fKd;
        double fGewicht;
        /// <summary>
        /// When true, the length cannot be overridden and fL is always the table maximum.
        /// </summary>
        bool fLfixed;

        private TTyp65(IPartFactory PartFactory, ICreateParameter Parameter) : base(PartFactory, Parameter) { }

        // ITyp65 implementation

        public double D2 { get { return fD2; } }

        public double L { get { return fL; } }

        public double Kd { get { return fKd; } }

        public double Gewicht { get { return fGewicht; } }

        public bool Lfixed { get { return fLfixed; } }

        // TPart overrides

        override protected void MapDimsToProperties()
        {
            fTypeNo = Dims["Typ"].AsString;
            // This type has no E dimension and forces it to zero.
            fE = 0.0;
            fD2 = Dims["D2"].AsFloat;
            fL_max = Dims['L'].AsFloat;
            fKd = Dims["Kd"].AsFloat;
            fGewicht = Dims["Gewicht"].AsFloat;
            fLfixed = Dims["Lfixed"].AsBoolean;

            if (!fLfixed)
            {
                // Parameter1 is used only when it lies strictly between 0 and fL_max. With fL_max
                // 100, a Parameter1 of 40 gives fL 40, while 0, 100 or 150 all fall back to 100.
                if ((Parameter1 > 0) && (Parameter1 < fL_max) == true)
                {
                    fL = Parameter1;
                }
                else
                {
                    fL = fL_max;
                }
            }
            else
            {
                fL = fL_max;
            }
        }


        override protected void GenerateElements()
        {
            base.GenerateElements();

            Point2D pBasis = new Point2D();

            Point2D p1 = new Point2D();
            Point2D p2 = new Point2D();
            Point2D p3 = new Point2D();
            Point2D p4 = new Point2D();
            Point2D p5 = new Point2D();
            Point2D p6 = new Point2D();
            Point2D p7 = new Point2D();

            pBasis.x = 0.0;
            pBasis.y = 0.0;

            // Only the right half is built, with x measured from the axis at pBasis.x. p1 sits at
            // half of Kd on the base line, and p2 sits directly below it at depth fL.
            p1.x = pBasis.x + (fKd / 2.0);
            p1.y = pBasis.y;

            p2.x = p1.x;
            p2.y = pBasis.y -  fL;

            p3.x = pBasis.x + (fD2 / 2.0);
            // Tan(45°) is 1, so p3 drops by exactly (D2−Kd)/2, which forms a 45° chamfer. With Kd
            // 20, D2 30 and L 100, the points are p1=(10,0), p2=(10,−100), p3=(15,−5) and
            // p4=(15,−95).
            p3.y = pBasis.y - ((p3.x - p1.x) * Math.Tan(45.0 * Math.PI / 180.0));

            p4.x = p3.x;
            p4.y = p2.y + ((p4.x - p2.x) * Math.Tan(45.0 * Math.PI / 180.0));

            // p5, p6 and p7 lie on the axis, so the cross lines drawn to them span the full width
            // once mirrored.
            p5.x = pBasis.x;
            p5.y = p3.y;

            p6.x = pBasis.x;
            p6.y = p4.y;

            p7.x = pBasis.x;
            p7.y = p2.y;

            SetLayerColorLineTyp(LineTypes.FOR_PARTLINES);

            // Each half-line is mirrored about x = pBasis.x, which gives the closed, symmetric
            // outline.
            AddMirrorXLine(pBasis, p1, pBasis.x);
            AddMirrorXLine(p1, p3, pBasis.x);
            AddMirrorXLine(p3, p4, pBasis.x);
            AddMirrorXLine(p4, p2, pBasis.x);
            AddMirrorXLine(p2, p7, pBasis.x);
            AddMirrorXLine(p3, p5, pBasis.x);
            AddMirrorXLine(p4, p6, pBasis.x);

            Point2D ZeroPoint = new Point2D(0,0);
            AddMarkPoint(ZeroPoint, pBasis, "pBasis");

            AddMarkPoint(ZeroPoint, p1, "p1");
            AddMarkPoint(ZeroPoint, p2, "p2");
            AddMarkPoint(ZeroPoint, p3, "p3");
            AddMarkPoint(ZeroPoint, p4, "p4");
            AddMarkPoint(ZeroPoint, p5, "p5");
            AddMarkPoint(ZeroPoint, p6, "p6");
            AddMarkPoint(ZeroPoint, p7, "p7");
        }
    }


};
