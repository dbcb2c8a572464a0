/*
 * Builds the 2D drawing of a part whose type number starts with "36". The nested Creator accepts
 * matching numbers and calls the private constructor. MapDimsToProperties copies named dimensions
 * from Dims into fields, and GenerateElements turns those fields into points, part lines, centre
 * lines, nut elements and labelled mark points. viewMode picks between two drawings: the Front
 * view, or a second view for any other value. In both, points are offsets from pBasis at the
 * origin and lie mostly left of the vertical axis x = 0, with pBasis.x passed as the last argument
 * of every AddMirrorX call, and nuts are taken from the part factory by diameter fD and stacked
 * using their M value.
 */
using System;

using uPart;
using uPartInterfaces;
using uTypes;
using calcUnit;
using Interface2D;
using Draw2D;
using uIntTyp63;
using uIntTyp36;

namespace uTyp36
{
    public class TTyp36 : TPart, IDraw, IPart, IDebug, ITyp36
    {
        /// <summary>
        /// Factory for this part type and the only code shown that reaches the private constructor.
        /// </summary>
        public class Creator : PartCreatorBase, IPartCreatorFromType, IPartCreator
        {
            public override bool IsResponsibleFor(string PartNo)
            {
                // The length test runs before the prefix test, so "36" and "3612" return false
                // while "361234" returns true. A null PartNo throws on .Length.
                if (PartNo.Length < 6) return false;
                return PartNo.StartsWith("36");
            }

            public IPart Create(IPartFactory PartFactory, ICreateParameter Parameter)
            {
                // Create repeats the check on Parameter.TypeNo and returns null instead of a part
                // when the number is not a "36" number of six or more characters.
                if (!IsResponsibleFor(Parameter.TypeNo)) return null;
                return new TTyp36(PartFactory, Parameter);
            }

        }

        /// <summary>
        /// Part dimensions, each filled by MapDimsToProperties from the Dims key equal to the field
        /// name without the f prefix, and exposed read-only through the ITyp36 properties below.
        /// </summary>
        double fB5;
        double fB6;
        double fB7;
        double fL11;
        double fL12;
        double fD1;
        double fH;
        double fHS;
        double fC;
        double fA;
        double fDA;
        double fG;
        double fNH;
        double fNB;
        double fB8;
        double fH8;
        double fB4;
        double fFx45;
        double fD;
        double fS;
        double fR1;
        double fB3;
        double fHR;
        double fSS;
        double fU;
        double fSbl;

        /// <summary>
        /// Private. All set-up is passed to the TPart base constructor with the factory and
        /// creation parameter.
        /// </summary>
        private TTyp36(IPartFactory PartFactory, ICreateParameter Parameter) :
            base(PartFactory,Parameter)
        {
        }

        /// <summary>
        /// Converts every dimension with AsFloat. Single-letter keys are passed as char literals
        /// and longer ones as strings. fTypeNo and fE are inherited fields, and fE sets how far the
        /// centre pM1 lies below the origin. GenerateElements reads only these fields, so they must
        /// hold their values before it runs.
        /// </summary>
        protected override void MapDimsToProperties()
        {
            fTypeNo = Dims["TYP"].AsString;
            fE = Dims['E'].AsFloat;
            //
            fB5 = Dims["B5"].AsFloat;
            fB6 = Dims["B6"].AsFloat;
            fB7 = Dims["B7"].AsFloat;
            fL11 = Dims["L11"].AsFloat;
            fL12 = Dims["L12"].AsFloat;
            fD1 = Dims["D1"].AsFloat;
            fH = Dims['H'].AsFloat;
            fHS = Dims["HS"].AsFloat;
            fC = Dims['C'].AsFloat;
            fA = Dims['A'].AsFloat;
            fDA = Dims["DA"].AsFloat;
            fG = Dims['G'].AsFloat;
            fNH = Dims["NH"].AsFloat;
            fNB = Dims["NB"].AsFloat;
            fB8 = Dims["B8"].AsFloat;
            fH8 = Dims["H8"].AsFloat;
            fB4 = Dims["B4"].AsFloat;
            fFx45 = Dims["Fx45"].AsFloat;
            fD = Dims['D'].AsFloat;
            fS = Dims['S'].AsFloat;
            fR1 = Dims["R1"].AsFloat;
            fB3 = Dims["B3"].AsFloat;
            fHR = Dims["HR"].AsFloat;
            fSS = Dims["SS"].AsFloat;
            fU = Dims['U'].AsFloat;
            fSbl = Dims["Sbl"].AsFloat;
        }

        /// <summary>
        /// Runs the base implementation first. It then works in two phases: compute every point
        /// from the dimension fields, then emit lines, arcs and nuts from those points. The Point2D
        /// locals are created up front and shared by both view branches, which reuse the same names
        /// for different geometry.
        /// </summary>
        protected override void GenerateElements()
        {
            base.GenerateElements();

            // first create elements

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
            Point2D p11 = new Point2D();
            Point2D p12 = new Point2D();
            Point2D p13 = new Point2D();
            Point2D p14 = new Point2D();
            Point2D p15 = new Point2D();
            Point2D p16 = new Point2D();
            Point2D p17 = new Point2D();
            Point2D p18 = new Point2D();
            Point2D p19 = new Point2D();
            Point2D p20 = new Point2D();
            Point2D p21 = new Point2D();
            Point2D p22 = new Point2D();
            Point2D p23 = new Point2D();
            Point2D p24 = new Point2D();
            Point2D p25 = new Point2D();
            Point2D p26 = new Point2D();
            Point2D p27 = new Point2D();
            Point2D p28 = new Point2D();
            Point2D p29 = new Point2D();
            Point2D p30 = new Point2D();
            Point2D p31 = new Point2D();
            Point2D p32 = new Point2D();
            Point2D p33 = new Point2D();
            Point2D p34 = new Point2D();
            Point2D p35 = new Point2D();
            Point2D p36 = new Point2D();
            Point2D p37 = new Point2D();
            Point2D p38 = new Point2D();
            Point2D p39 = new Point2D();
            Point2D p40 = new Point2D();
            Point2D p41 = new Point2D();
            Point2D p42 = new Point2D();
            Point2D p43 = new Point2D();
            Point2D pM1 = new Point2D();
            Point2D pM2 = new Point2D();
            Point2D p50 = new Point2D();
            Point2D p51 = new Point2D();
            Point2D p52 = new Point2D();
            Point2D p53 = new Point2D();
            Point2D p54 = new Point2D();
            Point2D p55 = new Point2D();
            Point2D p56 = new Point2D();
            Point2D p57 = new Point2D();
            Point2D p57S = new Point2D();
            Point2D pTemp1 = new Point2D();
            Point2D pTemp2 = new Point2D();
            Point2D pEinTyp63_1 = new Point2D();
            Point2D pEinTyp63_1S = new Point2D();
            Point2D pEinTyp63_2 = new Point2D();
            Point2D pEinTyp63_2S = new Point2D();
            Point2D pMarkBase = new Point2D();
            // basis
            pBasis.x = 0;
            pBasis.y = 0;
            pMarkBase.x = pBasis.x;
            pMarkBase.y = pBasis.y - fE / 2;
            AddMarkPoint(pMarkBase, pBasis, "pBasis");
            // Front view; any other viewMode value takes the else branch.
            if (viewMode == Views.Front)
            {
                Double alpha; Double y0;

                ITyp63 cE1;
                ITyp63 cE1S;
                ITyp63 cE2;
                ITyp63 cE2S;

                //
                // calc phase 2: calculate points
                //
                pM1.x = pBasis.x;
                // pM1 = (0, -fE) is the centre of the concentric arcs drawn later. p1 lies on the
                // axis fL11 below the origin, and p2 lies half of fB6 to the left at the same
                // height.
                pM1.y = pBasis.y - fE;
                p1.x = pBasis.x;
                p1.y = pBasis.y - fL11;
                p2.x = pBasis.x - fB6 / 2;
                p2.y = p1.y;
                // p4 and p5 share x = -fB7/2 and sit 2 below and 2 above the origin.
                p4.x = pBasis.x - fB7 / 2;
                p4.y = pBasis.y - 2;
                // alpha is the slope from Tan360(80.0), and y0 is the intercept of the line y =
                // alpha*x + y0 through p4. p3 is where that line meets the vertical x = p2.x.
                alpha = calcUnit.calcUnit.Tan360(80.0);
                y0 = p4.y - alpha * p4.x;
                p3.x = p2.x;
                p3.y = alpha * p3.x + y0;
                p5.x = p4.x;
                p5.y = p4.y + 4;
                p7.x = pBasis.x - fB5 / 2;
                p7.y = pBasis.y + fL12;
                // Same construction through p5 with Tan360(280.0), but here the height is known
                // (p7.y), so x is solved as (y - y0)/alpha to give p6.
                alpha = calcUnit.calcUnit.Tan360(280.0);
                y0 = p5.y - alpha * p5.x;
                p6.y = p7.y;
                p6.x = (p6.y - y0) / alpha;
                p8.x = p7.x;
                p8.y = pBasis.y - fD1;
                p9.x = pBasis.x - fC / 2 + fB4;
                // An fFx45 above 0.1 in magnitude selects the chamfered outline. Otherwise fHR is
                // added to p9's height, and p12 is taken from fB3 below.
                if (Math.Abs(fFx45) > 0.1)
                {
                    p9.y = p7.y - fH + fHS;
                }
                else
                {
                    p9.y = p7.y - fH + fHS + fHR;
                }
                p10.x = pBasis.x - fA / 2;
                p10.y = p9.y;
                if (Math.Abs(fFx45) > 0.1)
                {
                    // Chamfer: p12 is offset from p11 by +fFx45 in x and -fFx45 in y, which gives
                    // a 45-degree segment. For example, fFx45 = 2 moves 2 right and 2 down.
                    p11.x = p10.x;
                    p11.y = p10.y - fHS + fFx45;
                    p12.x = p11.x + fFx45;
                    p12.y = p11.y - fFx45;
                    // GetKreisGerade receives the level p12.y, the centre pM1 and the radius
                    // fDA/2, and writes two points into pTemp1 and pTemp2. The selection below
                    // keeps the one left of the axis as p13, the end of the arc drawn around pM1
                    // from p14.
                    calcUnit.calcUnit.GetKreisGerade(0, p12.y, pM1, fDA / 2, ref pTemp1, ref pTemp2);
                }
                else
                {
                    p11.x = p10.x;
                    p11.y = p10.y - fHS;
                    p12.x = pBasis.x - fC / 2 + fB3;
                    p12.y = p11.y;
                    // Without a chamfer, the level passed is fHR below p12.y.
                    calcUnit.calcUnit.GetKreisGerade(0, p12.y - fHR, pM1, fDA / 2, ref pTemp1, ref pTemp2);
                }
                if (pTemp1.x < pBasis.x)
                {
                    p13.x = pTemp1.x;
                    p13.y = pTemp1.y;
                }
                else
                {
                    p13.x = pTemp2.x;
                    p13.y = pTemp2.y;
                }
                p14.x = pBasis.x - fNB / 2;
                // p14 lies half of fNB left of the axis on the circle of radius r = fDA/2 around
                // pM1, because r*cos(asin(x/r)) equals sqrt(r^2 - x^2). For example, fDA = 40 and
                // fNB = 12 give 20*cos(asin(0.3)) ≈ 19.08 above pM1. If fNB exceeds fDA, Math.Asin
                // gets a value above 1 and returns NaN, which carries into p14 and p15.
                p14.y = pM1.y + fDA / 2 * Math.Cos(Math.Asin(fNB / 2 / (fDA / 2)));
                p15.x = p14.x;
                // p15 and p16 close a notch of height fNH from p14 across to the axis.
                p15.y = p14.y + fNH;
                p16.x = pBasis.x;
                p16.y = p15.y;
                p17.x = p7.x;
                // p17 to p20 form a rectangle fD1/2 wide and fD1 high, left of p7.x and centred on
                // y = 0.
                p17.y = pBasis.y + fD1 / 2;
                p18.x = p17.x - fD1 / 2;
                p18.y = p17.y;
                p19.x = p18.x;
                p19.y = p18.y - fD1;
                p20.x = p17.x;
                p20.y = p19.y;
                // p21 to p24 give two horizontal lines at y = ±fD1/2, running from the axis out to
                // x = p5.x - (fD1/2 - 2)*Sin360(10.0).
                p21.x = p5.x - (fD1 / 2 - 2) * calcUnit.calcUnit.Sin360(10.0);
                p21.y = p17.y;
                p22.x = pBasis.x;
                p22.y = p21.y;
                p23.x = p21.x;
                p23.y = p21.y - fD1;
                p24.x = pBasis.x;
                p24.y = p23.y;
                // pM2 is the centre of the side arcs, fDA/2 + fS + fR1 left of pM1 at the same
                // height. p25 and p27 bound a strip of width fD whose right edge, p27.x = pM1.x -
                // fDA/2 - fS, lies fR1 right of pM2.
                pM2.x = pM1.x - fDA / 2 - fS - fR1;
                pM2.y = pM1.y;
                p25.x = pM1.x - fDA / 2 - fS - fD;
                p25.y = p12.y;
                p26.x = p25.x;
                p26.y = pM1.y + fR1 + fS;
                p27.x = p25.x + fD;
                p27.y = p25.y;
                p28.x = p27.x;
                // p28 lies on the circle of radius fR1 + fS around pM2 at horizontal offset fR1,
                // so its height above pM2 is sqrt((fR1+fS)^2 - fR1^2). For example, fR1 = 10 and
                // fS = 5 give sqrt(125) ≈ 11.18.
                p28.y = pM2.y + (fR1 + fS) * Math.Cos(Math.Asin(fR1 / (fR1 + fS)));
                p29.x = pM2.x;
                p29.y = p26.y;
                p30.x = p26.x - fD / 2;
                p30.y = p26.y;
                p31.x = p30.x;
                p31.y = p30.y - fS;
                p32.x = p29.x;
                p32.y = p31.y;
                p33.x = p26.x;
                p33.y = p32.y;
                // p34/p35, p36/p37 and p38/p39 are the left and bottom end points of three arcs
                // around pM1 with radii fDA/2 + fS + fD, fDA/2 + fS and fDA/2. For example, fDA =
                // 40, fS = 5 and fD = 8 give 33, 25 and 20.
                p34.x = p33.x;
                p34.y = pM1.y;
                p35.x = pM1.x;
                p35.y = pM1.y - fDA / 2 - fS - fD;
                p36.x = p34.x + fD;
                p36.y = p34.y;
                p37.x = p35.x;
                p37.y = p35.y + fD;
                p38.x = p36.x + fS;
                p38.y = p36.y;
                p39.x = p37.x;
                p39.y = p37.y + fS;
                //
                // calc phase 3: create elements
                //

                SetLayerColorLineTyp(LineTypes.FOR_PARTLINES);

                // flange
                AddMirrorXLine(p1, p2, pBasis.x);
                AddMirrorXLine(p2, p3, pBasis.x);
                AddMirrorXLine(p3, p4, pBasis.x);
                AddMirrorXLine(p4, p5, pBasis.x);
                AddMirrorXLine(p5, p6, pBasis.x);
                AddMirrorXLine(p6, p7, pBasis.x);
                AddMirrorXLine(p7, p8, pBasis.x);
                AddMirrorXLine(p8, p9, pBasis.x);
                AddMirrorXLine(p9, p10, pBasis.x);
                AddMirrorXLine(p10, p11, pBasis.x);
                AddMirrorXLine(p11, p12, pBasis.x);
                AddMirrorXLine(p12, p13, pBasis.x);
                AddMirrorXArcCenter2Points(pM1, p14, p13, pBasis.x);
                AddMirrorXLine(p14, p15, pBasis.x);
                AddMirrorXLine(p15, p16, pBasis.x);
                AddMirrorXLine(p17, p18, pBasis.x);
                AddMirrorXLine(p18, p19, pBasis.x);
                AddMirrorXLine(p19, p20, pBasis.x);
                AddMirrorXLine(p21, p22, pBasis.x);
                AddMirrorXLine(p23, p24, pBasis.x);
                AddMirrorXLine(p25, p26, pBasis.x);
                AddMirrorXLine(p27, p28, pBasis.x);
                AddMirrorXLine(p33, p34, pBasis.x);
                AddMirrorXArcCenter2Points(pM1, p34, p35, pBasis.x);
                AddMirrorXArcCenter2Points(pM1, p36, p37, pBasis.x);
                AddMirrorXLine(p29, p30, pBasis.x);
                AddMirrorXLine(p30, p31, pBasis.x);
                AddMirrorXLine(p31, p32, pBasis.x);
                // Arcs around pM2: p36 and p32 both lie fR1 from pM2, while p38 and p29 lie fR1 +
                // fS from it, the same radius used for p28.
                AddMirrorXArcCenter2Points(pM2, p36, p32, pBasis.x);
                AddMirrorXArcCenter2Points(pM2, p38, p29, pBasis.x);
                AddMirrorXArcCenter2Points(pM1, p38, p39, pBasis.x);

                // Four nuts of outer diameter fD come from the factory. A result that does not
                // implement ITyp63 makes the cast throw InvalidCastException.
                cE1 = (ITyp63)fPartFactory.CreateNutByOD(fD);
                cE2 = (ITyp63)fPartFactory.CreateNutByOD(fD);
                cE1S = (ITyp63)fPartFactory.CreateNutByOD(fD);
                cE2S = (ITyp63)fPartFactory.CreateNutByOD(fD);
                pEinTyp63_1.x = p25.x + fD / 2;
                // The first nut sits its own M above p10, centred on the strip at p25.x + fD/2.
                // The second nut stacks another M above it.
                pEinTyp63_1.y = p10.y + cE1.M;
                cE1.Position = pEinTyp63_1;
                fElements.Add((IDraw)cE1);
                pEinTyp63_2.x = pEinTyp63_1.x;
                pEinTyp63_2.y = pEinTyp63_1.y + cE1S.M;
                cE1S.Position = pEinTyp63_2;
                fElements.Add((IDraw)cE1S);
                // The right-hand pair is reflected about pBasis.x with x' = 2*pBasis.x - x. With
                // the example sizes above, a nut at -29 goes to +29.
                pEinTyp63_1S.x = pBasis.x + (pBasis.x - pEinTyp63_1.x);
                pEinTyp63_1S.y = pEinTyp63_1.y;
                cE2.Position = pEinTyp63_1S;
                fElements.Add((IDraw)cE2);
                pEinTyp63_2S.x = pEinTyp63_1S.x;
                pEinTyp63_2S.y = pEinTyp63_1S.y + cE1S.M;
                cE2S.Position = pEinTyp63_2S;
                fElements.Add((IDraw)cE2S);
                // p40..p43 outline a square of side fD whose lower-left corner is at p25.x, at the
                // height of pEinTyp63_2S.
                p40.x = p25.x;
                p40.y = pEinTyp63_2S.y;
                p41.x = p40.x;
                p41.y = p40.y + fD;
                p42.x = p41.x + fD;
                p42.y = p41.y;
                p43.x = p42.x;
                p43.y = p40.y;
                AddMirrorXLine(p40, p41, pBasis.x);
                AddMirrorXLine(p41, p42, pBasis.x);
                AddMirrorXLine(p42, p43, pBasis.x);
                //
                // separation line, circle line, etc
                p50.x = pBasis.x;
                p50.y = p6.y + 20;
                p51.x = p50.x;
                p51.y = p35.y - 20;
                p52.x = p18.x - 10;
                p52.y = pBasis.y;
                p53.x = pBasis.x + (pBasis.x - p52.x);
                p53.y = p52.y;
                p54.x = p25.x - 20;
                p54.y = pM1.y;
                p55.x = pBasis.x + (pBasis.x - p54.x);
                p55.y = p54.y;
                // p56/p57 run vertically through the nut centre, from 10 above the square down to
                // pM1's height. The arc around pM1 joins p57 to its reflection p57S.
                p56.x = p25.x + fD / 2;
                p56.y = p41.y + 10;
                p57.x = p56.x;
                p57.y = pM1.y;
                p57S.x = pBasis.x + (pBasis.x - p57.x);
                p57S.y = p57.y;
                SetLayerColorLineTyp(LineTypes.FOR_CENTERLINES);
                AddLine(p50, p51);
                AddLine(p52, p53);
                AddLine(p54, p55);
                AddMirrorXLine(p56, p57, pBasis.x);
                AddArcCenter2Points(pM1, p57, p57S);
                //
                AddMarkPoint(pMarkBase, p1, "p1");
                AddMarkPoint(pMarkBase, p2, "p2");
                AddMarkPoint(pMarkBase, p3, "p3");
                AddMarkPoint(pMarkBase, p4, "p4");
                AddMarkPoint(pMarkBase, p5, "p5");
                AddMarkPoint(pMarkBase, p6, "p6");
                AddMarkPoint(pMarkBase, p7, "p7");
                AddMarkPoint(pMarkBase, p8, "p8");
                AddMarkPoint(pMarkBase, p9, "p9");
                AddMarkPoint(pMarkBase, p10, "p10");
                AddMarkPoint(pMarkBase, p11, "p11");
                AddMarkPoint(pMarkBase, p12, "p12");
                AddMarkPoint(pMarkBase, p13, "p13");
                AddMarkPoint(pMarkBase, p14, "p14");
                AddMarkPoint(pMarkBase, p15, "p15");
                AddMarkPoint(pMarkBase, p16, "p16");
                AddMarkPoint(pMarkBase, p17, "p17");
                AddMarkPoint(pMarkBase, p18, "p18");
                AddMarkPoint(pMarkBase, p19, "p19");
                AddMarkPoint(pMarkBase, p20, "p20");
                AddMarkPoint(pMarkBase, p21, "p21");
                AddMarkPoint(pMarkBase, p22, "p22");
                AddMarkPoint(pMarkBase, p23, "p23");
                AddMarkPoint(pMarkBase, p24, "p24");
                AddMarkPoint(pMarkBase, p25, "p25");
                AddMarkPoint(pMarkBase, p26, "p26");
                AddMarkPoint(pMarkBase, p27, "p27");
                AddMarkPoint(pMarkBase, p28, "p28");
                AddMarkPoint(pMarkBase, p29, "p29");
                AddMarkPoint(pMarkBase, p30, "p30");
                AddMarkPoint(pMarkBase, p31, "p31");
                AddMarkPoint(pMarkBase, p32, "p32");
                AddMarkPoint(pMarkBase, p33, "p33");
                AddMarkPoint(pMarkBase, p34, "p34");
                AddMarkPoint(pMarkBase, p35, "p35");
                AddMarkPoint(pMarkBase, p36, "p36");
                AddMarkPoint(pMarkBase, p37, "p37");
                AddMarkPoint(pMarkBase, p38, "p38");
                AddMarkPoint(pMarkBase, p39, "p39");
                AddMarkPoint(pMarkBase, p40, "p40");
                AddMarkPoint(pMarkBase, p41, "p41");
                AddMarkPoint(pMarkBase, p42, "p42");
                AddMarkPoint(pMarkBase, p43, "p43");
                AddMarkPoint(pMarkBase, pM1, "pM1");
                AddMarkPoint(pMarkBase, pM2, "pM2");

                AddMarkPoint(pMarkBase, p50, "p50");
                AddMarkPoint(pMarkBase, p51, "p51");
                AddMarkPoint(pMarkBase, p52, "p52");
                AddMarkPoint(pMarkBase, p53, "p53");
                AddMarkPoint(pMarkBase, p54, "p54");
                AddMarkPoint(pMarkBase, p55, "p55");
                AddMarkPoint(pMarkBase, p56, "p56");
                AddMarkPoint(pMarkBase, p57, "p57");
                AddMarkPoint(pMarkBase, p57S, "p57S");
                AddMarkPoint(pMarkBase, pTemp1, "pTemp1");
                AddMarkPoint(pMarkBase, pTemp2, "pTemp2");
                AddMarkPoint(pMarkBase, pEinTyp63_1, "pEinTyp63_1");
                AddMarkPoint(pMarkBase, pEinTyp63_1S, "pEinTyp63_1S");
                AddMarkPoint(pMarkBase, pEinTyp63_2, "pEinTyp63_2");
                AddMarkPoint(pMarkBase, pEinTyp63_2S, "pEinTyp63_2S");
            }
            else // Views.B or other
            {
                //
                // calculate points
                //
                p1.x = pBasis.x;
                p1.y = pBasis.y + fL12;
                p2.x = p1.x - fSS / 2;
                p2.y = p1.y;
                p3.x = p2.x;
                // Same chamfer switch as in the Front view, measured up from the bottom p7.y =
                // p2.y - fH. With fFx45, p3 is fFx45 above the bottom and p5 is fHS above it.
                // Without it, p3 is fHR above the bottom and p5 is fHR + fHS above it.
                if (Math.Abs(fFx45) > 0.1)
                {
                    p3.y = p2.y - fH + fFx45;
                    p5.y = p2.y - fH + fHS;
                }
                else
                {
                    p3.y = p2.y - fH + fHR;
                    p5.y = p2.y - fH + fHR + fHS;
                }
                p5.x = p2.x;
                //
                double TSbl;
                double BSbl;
                if (fU > 0.1)
                {
                    TSbl = fU / 2;
                    if (fU <= fSbl)
                    {
                        BSbl = fSbl / 2 + 2;
                    }
                    else
                    {
                        BSbl = TSbl;
                    }
                }
                else
                {
                    TSbl = 0;
                    BSbl = 0;
                }
                p4.x = p1.x;
                p4.y = p3.y;
                p8.x = p1.x;
                p8.y = p5.y;
                p7.x = p2.x;
                p7.y = p2.y - fH;
                // p9/p10 bound a bore of width fD centred at x = -TSbl on the bottom level p7.y,
                // and p12 carries that level to the axis.
                p9.x = pBasis.x - TSbl - fD / 2;
                p9.y = p7.y;
                p10.x = p9.x + fD;
                p10.y = p9.y;
                p12.x = p1.x;
                p12.y = p10.y;
                //
                ITyp63 cE1 = (ITyp63)fPartFactory.CreateNutByOD(fD);
                ITyp63 cE2 = (ITyp63)fPartFactory.CreateNutByOD(fD);
                ITyp63 cE1S = (ITyp63)fPartFactory.CreateNutByOD(fD);
                ITyp63 cE2S = (ITyp63)fPartFactory.CreateNutByOD(fD);
                // Nut centres lie at x = -TSbl and +TSbl. The first nut is one cE1.M above p5, and
                // the second is another cE1.M above that.
                pEinTyp63_1.x = -TSbl;
                pEinTyp63_1.y = p5.y + cE1.M;
                pEinTyp63_2.x = pEinTyp63_1.x;
                pEinTyp63_2.y = pEinTyp63_1.y + cE1.M;
                pEinTyp63_1S.x = TSbl;
                pEinTyp63_1S.y = pEinTyp63_1.y;
                pEinTyp63_2S.x = pEinTyp63_1S.x;
                pEinTyp63_2S.y = pEinTyp63_2.y;
                // p11..p16 outline a cap over the stack: from the top of the second nut up fD/2,
                // across fD, and back down.
                p11.x = pEinTyp63_1.x - fD / 2;
                p11.y = pEinTyp63_2.y;
                p13.x = p11.x;
                p13.y = p11.y + fD / 2;
                p15.x = p13.x + fD;
                p15.y = p13.y;
                p16.x = p15.x;
                p16.y = p11.y;
                //
                p17.x = p11.x;
                p17.y = p4.y;
                p18.x = p17.x;
                p18.y = pBasis.y - fE + fR1 + fS;
                p19.x = p16.x;
                p19.y = p17.y;
                p20.x = p19.x;
                p20.y = p18.y;
                p21.x = pBasis.x - BSbl - fSbl / 2;
                p21.y = p18.y;
                p22.x = p21.x;
                p22.y = p21.y - fS;
                p23.x = p22.x;
                p23.y = pBasis.y - fE - fDA / 2 - fS;
                p24.x = p11.x;
                p24.y = p23.y;
                p25.x = p16.x;
                p25.y = p24.y;
                p26.x = p23.x + fSbl;
                p26.y = p25.y;
                p27.x = p26.x;
                p27.y = p22.y;
                p28.x = p27.x;
                p28.y = p21.y;
                p29.x = p24.x;
                p29.y = p22.y;
                p30.x = p19.x;
                p30.y = p29.y;
                p31.x = p24.x;
                // p31/p32 lie fD/2 below the bottom at the nut edges. The arc drawn later, centred
                // midway between them with radius fD/2 from Math.PI to 0, spans them.
                p31.y = p24.y - fD / 2;
                p32.x = p25.x;
                p32.y = p31.y;
                //
                // separation line, circle line, etc
                p50.x = pBasis.x;
                // The vertical axis runs from 20 above the origin to 20 below p24 minus a further
                // fD. The horizontal lines lie at y = 0 spanning ±fD1, and at y = -fE extending 20
                // past p21 on both sides.
                p50.y = pBasis.y + 20;
                p51.x = p50.x;
                p51.y = p24.y - fD - 20;
                p52.x = pBasis.x - fD1;
                p52.y = pBasis.y;
                p53.x = pBasis.x + fD1;
                p53.y = p52.y;
                p54.x = p21.x - 20;
                p54.y = pBasis.y - fE;
                p55.x = pBasis.x + (pBasis.x - p54.x);
                p55.y = p54.y;
                //
                SetLayerColorLineTyp(LineTypes.FOR_PARTLINES);
                // TSbl is exactly 0 only when fU ≤ 0.1, since otherwise it is fU/2 > 0.05. In that
                // case the cap and block are already symmetric about x = 0 (p11.x = -fD/2, p15.x =
                // fD/2, p21.x = -fSbl/2, p26.x = fSbl/2), so they are drawn once with AddLine and
                // only cE1 and cE1S are placed, both on the axis.
                if (TSbl == 0)
                {
                    // without conical surface
                    AddMirrorXLine(p1, p2, pBasis.x);
                    AddMirrorXLine(p2, p7, pBasis.x);
                    AddMirrorXLine(p3, p4, pBasis.x);
                    AddMirrorXLine(p5, p8, pBasis.x);
                    AddMirrorXLine(p7, p9, pBasis.x);
                    AddCircle(pBasis, fD1 / 2);
                    cE1.Position = pEinTyp63_1;
                    fElements.Add((IDraw)cE1);
                    cE1S.Position = pEinTyp63_2;
                    fElements.Add((IDraw)cE1S);
                    AddLine(p11, p13);
                    AddLine(p13, p15);
                    AddLine(p15, p16);
                    AddLine(p17, p18);
                    AddLine(p19, p20);
                    AddLine(p21, p28);
                    AddLine(p22, p27);
                    AddLine(p21, p23);
                    AddLine(p23, p24);
                    AddLine(p25, p26);
                    AddLine(p26, p28);
                    AddLine(p29, p31);
                    AddLine(p30, p32);
                    pM2.x = p31.x + fD / 2;
                    pM2.y = p31.y;
                    AddArc(pM2, fD / 2, Math.PI, 0);
                }
                else
                {
                    // with conical surface
                    AddMirrorXLine(p1, p2, pBasis.x);
                    AddMirrorXLine(p2, p7, pBasis.x);
                    AddMirrorXLine(p3, p4, pBasis.x);
                    AddMirrorXLine(p5, p8, pBasis.x);
                    AddMirrorXLine(p7, p9, pBasis.x);
                    AddMirrorXLine(p10, p12, pBasis.x);
                    AddCircle(pBasis, fD1 / 2);
                    cE1.Position = pEinTyp63_1;
                    fElements.Add((IDraw)cE1);
                    cE1S.Position = pEinTyp63_2;
                    fElements.Add((IDraw)cE1S);
                    cE2.Position = pEinTyp63_1S;
                    fElements.Add((IDraw)cE2);
                    cE2S.Position = pEinTyp63_2S;
                    fElements.Add((IDraw)cE2S);
                    AddMirrorXLine(p11, p13, pBasis.x);
                    AddMirrorXLine(p13, p15, pBasis.x);
                    AddMirrorXLine(p15, p16, pBasis.x);
                    AddMirrorXLine(p17, p18, pBasis.x);
                    AddMirrorXLine(p19, p20, pBasis.x);
                    AddMirrorXLine(p21, p28, pBasis.x);
                    AddMirrorXLine(p22, p27, pBasis.x);
                    AddMirrorXLine(p21, p23, pBasis.x);
                    AddMirrorXLine(p23, p24, pBasis.x);
                    AddMirrorXLine(p25, p26, pBasis.x);
                    AddMirrorXLine(p26, p28, pBasis.x);
                    AddMirrorXLine(p29, p31, pBasis.x);
                    AddMirrorXLine(p30, p32, pBasis.x);
                    pM2.x = p31.x + fD / 2;
                    pM2.y = p31.y;
                    AddMirrorXArc(pM2, fD / 2, Math.PI, 0, pBasis.x);
                }
                SetLayerColorLineTyp(LineTypes.FOR_CENTERLINES);
                AddLine(p50, p51);
                AddLine(p52, p53);
                AddLine(p54, p55);
                //
                // symbole points
                AddMarkPoint(pMarkBase, p1, "p0");
                AddMarkPoint(pMarkBase, p2, "p1");
                AddMarkPoint(pMarkBase, p3, "p2");
                AddMarkPoint(pMarkBase, p4, "p3");
                AddMarkPoint(pMarkBase, p5, "p4");
                AddMarkPoint(pMarkBase, p8, "p5");
                AddMarkPoint(pMarkBase, p7, "p6");
                AddMarkPoint(pMarkBase, p9, "p7");
                AddMarkPoint(pMarkBase, p10, "p8");
                AddMarkPoint(pMarkBase, p12, "p9");
                AddMarkPoint(pMarkBase, p11, "p10");
                AddMarkPoint(pMarkBase, p13, "p11");
                AddMarkPoint(pMarkBase, p15, "p12");
                AddMarkPoint(pMarkBase, p16, "p13");
                AddMarkPoint(pMarkBase, p17, "p14");
                AddMarkPoint(pMarkBase, p18, "p15");
                AddMarkPoint(pMarkBase, p19, "p16");
                AddMarkPoint(pMarkBase, p20, "p17");
                AddMarkPoint(pMarkBase, p21, "p18");
                AddMarkPoint(pMarkBase, p22, "p19");
                AddMarkPoint(pMarkBase, p23, "p20");
                AddMarkPoint(pMarkBase, p24, "p21");
                AddMarkPoint(pMarkBase, p25, "p22");
                AddMarkPoint(pMarkBase, p26, "p23");
                AddMarkPoint(pMarkBase, p27, "p24");
                AddMarkPoint(pMarkBase, p28, "p25");
                AddMarkPoint(pMarkBase, p29, "p26");
                AddMarkPoint(pMarkBase, p30, "p27");
                AddMarkPoint(pMarkBase, p31, "p28");
                AddMarkPoint(pMarkBase, p32, "p29");
                AddMarkPoint(pMarkBase, pM2, "pM2");

                AddMarkPoint(pMarkBase, p50, "p50");
                AddMarkPoint(pMarkBase, p51, "p51");
                AddMarkPoint(pMarkBase, p52, "p52");
                AddMarkPoint(pMarkBase, p53, "p53");
                AddMarkPoint(pMarkBase, p54, "p54");
                AddMarkPoint(pMarkBase, p55, "p55");
                AddMarkPoint(pMarkBase, pEinTyp63_1, "pEinTyp63_1");
                AddMarkPoint(pMarkBase, pEinTyp63_1S, "pEinTyp63_1S");
                AddMarkPoint(pMarkBase, pEinTyp63_2, "pEinTyp63_2");
                AddMarkPoint(pMarkBase, pEinTyp63_2S, "pEinTyp63_2S");
            }
        }
        #region ITyp36 Member
        /// <summary>
        /// Read-only ITyp36 accessors over the fields filled by MapDimsToProperties. Until mapping
        /// runs, they return the double default of 0.
        /// </summary>
        public double B5
        {
            get { return fB5; }
        }
        public double B6
        {
            get { return fB6; }
        }
        public double B7
        {
            get { return fB7; }
        }
        public double L11
        {
            get { return fL11; }
        }
        public double L12
        {
            get { return fL12; }
        }
        public double D1
        {
            get { return fD1; }
        }
        public double H
        {
            get { return fH; }
        }
        public double HS
        {
            get { return fHS; }
        }
        public double C
        {
            get { return fC; }
        }
        public double A
        {
            get { return fA; }
        }
        public double DA
        {
            get { return fDA; }
        }
        public double G
        {
            get { return fG; }
        }
        public double NH
        {
            get { return fNH; }
        }
        public double NB
        {
            get { return fNB; }
        }
        public double B8
        {
            get { return fB8; }
        }
        public double H8
        {
            get { return fH8; }
        }
        public double B4
        {
            get { return fB4; }
        }
        public double Fx45
        {
            get { return fFx45; }
        }
        public double D
        {
            get { return fD; }
        }
        public double S
        {
            get { return fS; }
        }
        public double R1
        {
            get { return fR1; }
        }
        public double B3
        {
            get { return fB3; }
        }
        public double HR
        {
            get { return fHR; }
        }
        public double SS
        {
            get { return fSS; }
        }
        public double U
        {
            get { return fU; }
        }
        public double Sbl
        {
            get { return fSbl; }
        }
        #endregion

    }
    }
