/*
 * Models a part for type numbers beginning with "72" and draws it. The nested Creator accepts or
 * rejects a type number and builds the part. MapDimsToProperties copies the dimensions A, B, C,
 * D6, E, F and Gewicht. GenerateElements draws a base rectangle below the base line and mirrored
 * upright lines above it. The front view also draws an inner vertical at D6/2, and helplines and a
 * centre line are added last.
 */
using System;
using Draw2D;
using uPart;
using uTypes;
using Interface2D;
using uPartInterfaces;

namespace uTyp72
{
    public class TTyp72 : TPart, IDraw, IPart, IDebug, uIntTyp72.ITyp72
    {
        public class Creator : PartCreatorBase, IPartCreatorFromType
        {
            public override bool IsResponsibleFor(string PartNo)
            {
                return PartNo.StartsWith("72");
            }
            public IPart Create(IPartFactory PartFactory, ICreateParameter Parameter)
            {
                // Returns null for a type number this creator does not claim, so callers must
                // check the result.
                if (!IsResponsibleFor(Parameter.TypeNo)) { return null; }// not valid

                return new TTyp72(PartFactory,Parameter);
            }
        };

        double fA;
        double fB;
        double fC;
        double fD6;
        double fF;
        double fGewicht;

        private TTyp72(IPartFactory PartFactory, ICreateParameter Parameter) : base(PartFactory, Parameter) { }

        // ITyp72 implementation

        public double A { get { return fA; } }

        public double B { get { return fB; } }

        public double C { get { return fC; } }

        public double D6 { get { return fD6; } }

        public double F { get { return fF; } }

        public double Gewicht { get { return fGewicht; } }

        // TPart overrides

        override protected void MapDimsToProperties()
        {
            fTypeNo = Dims["Typ"].AsString;
            // E is stored in the base-class field fE and sets how deep the rectangle reaches below
            // the base line.
            fE = Dims['E'].AsFloat;

            fA = Dims['A'].AsFloat;
            fB = Dims['B'].AsFloat;
            fC = Dims['C'].AsFloat;
            fD6 = Dims["D6"].AsFloat;
            fE = Dims['E'].AsFloat;
            fF = Dims['F'].AsFloat;
            fGewicht = Dims["Gewicht"].AsFloat;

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
            Point2D p8 = new Point2D();
            Point2D p9 = new Point2D();
            Point2D p10 = new Point2D();
            Point2D p50 = new Point2D();
            Point2D p51 = new Point2D();

            double dMontage;
            double dMutter;


            // dMontage is the inner x used only in the front view. dMutter is a fixed offset of 2
            // beyond F/2 that places the outer vertical.
            dMontage = fD6 / 2d;
            dMutter = 2d;


            pBasis.x = 0d;
            pBasis.y = 0d;

            // p1 to p4 form a rectangle B wide, centred on the axis, and reaching down to −E. With
            // B 60 and E 10, they are (−30,0), (30,0), (30,−10) and (−30,−10).
            p1.x = pBasis.x - (fB / 2d);
            p1.y = pBasis.y;

            p2.x = pBasis.x + (fB / 2d);
            p2.y = pBasis.y;

            p3.x = p2.x;
            p3.y = pBasis.y - fE;

            p4.x = p1.x;
            p4.y = p3.y;

            // In the front view the inner vertical starts at D6/2. Otherwise p5 sits on the axis,
            // and only its y is used.
            if (viewMode == Views.Front)
            {
                p5.x = pBasis.x + dMontage;
                p5.y = pBasis.y;
            }
            else
            {
                p5.x = pBasis.x ;
                p5.y = pBasis.y;
            }


            p6.x = p5.x;
            // The top sits at A−E, so the height measured from the rectangle bottom at −E is
            // exactly A.
            p6.y = pBasis.y + fA - fE;

            // With F 40, p7 and p8 lie at x 20 and p9 and p10 lie at x 22.
            p7.x = pBasis.x + (fF / 2d);
            p7.y = p6.y;

            p8.x = p7.x;
            p8.y = pBasis.y;

            p9.x = p7.x + dMutter;
            p9.y = p6.y;

            p10.x = p9.x;
            p10.y = pBasis.y;


            p50.x = pBasis.x;
            // The centre line ends extend 20 above the top and 20 below the rectangle.
            p50.y = p6.y + 20.0F;

            p51.x = pBasis.x;
            p51.y = p3.y - 20.0F;

            SetLayerColorLineTyp(LineTypes.FOR_PARTLINES);
                  
            // Both branches mirror the top line and the outer vertical. In the non-front view the
            // top starts at p6, which is on the axis, so the top becomes one continuous line with
            // no inner verticals.
            if (viewMode == Views.Front)
            {
                AddMirrorXLine(p5, p6, pBasis.x);
                AddMirrorXLine(p6, p9, pBasis.x);
                AddMirrorXLine(p9, p10, pBasis.x);
            }
            else
            {
                AddMirrorXLine(p6, p9, pBasis.x);
                AddMirrorXLine(p9, p10, pBasis.x);
            }


            // These lines are drawn unmirrored because p1 to p4 already span both sides of the
            // axis.
            AddLine(p1, p2);
            AddLine(p2, p3);
            AddLine(p3, p4);
            AddLine(p4, p1);

            SetLayerColorLineTyp(LineTypes.FOR_HELPLINES);
            // The helpline at F/2 is mirrored to give one on each side.
            AddMirrorXLine(p7, p8, pBasis.x);

            SetLayerColorLineTyp(LineTypes.FOR_CENTERLINES);
            AddLine(p50, p51);
         
            Point2D ZeroPoint = new Point2D(0, 0);
            AddMarkPoint(ZeroPoint, pBasis, "pBasis");

            AddMarkPoint(ZeroPoint, p1, "p1");
            AddMarkPoint(ZeroPoint, p2, "p2");
            AddMarkPoint(ZeroPoint, p3, "p3");
            AddMarkPoint(ZeroPoint, p4, "p4");
            AddMarkPoint(ZeroPoint, p5, "p5");
            AddMarkPoint(ZeroPoint, p6, "p6");
            AddMarkPoint(ZeroPoint, p7, "p7");
            AddMarkPoint(ZeroPoint, p8, "p8");
            AddMarkPoint(ZeroPoint, p9, "p9");
            AddMarkPoint(ZeroPoint, p10, "p10");
            AddMarkPoint(ZeroPoint, p50, "p50");
            AddMarkPoint(ZeroPoint, p51, "p51");

        }

    }
};
