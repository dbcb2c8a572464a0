/*
 * Turns a row of named dimensions into 2D drawing geometry for one part type. MapDimsToProperties
 * copies the values from Dims into private fields. GenerateElements reads those fields, so the
 * mapping must run first. It then emits lines, arcs, circles and named mark points, either for the
 * front view or for every other view, with fForm choosing hole sizes and how many holes appear.
 * Read-only properties expose the mapped values. The nested Creator decides from a part number
 * whether this class handles it and constructs the instance.
 */
using System;

using Draw2D;
using uPart;
using uTypes;
using Interface2D;
using uPartInterfaces;
using uIntTyp49_11_12;

//----------------------uTyp49_11_12--------------------------
namespace uTyp49_11_12
{
    public class TTyp49_11_12 : uPart.TPart, IDraw, IPart, IDebug, uIntTyp49_11_12.ITyp49_11_12
    {
        /// <summary>
        /// Layout selector read from "nForm": values 1 to 4 get distinct hole sets in
        /// GenerateElements, and any other value falls into the fD6 branch.
        /// </summary>
        private int fForm;
        /// <summary>
        /// Dimension values copied from Dims by MapDimsToProperties; every geometric point in
        /// GenerateElements is derived from these.
        /// </summary>
        private double fDa, fA, fB, fS, fC, fD6, fD2, fF, fR, fL, fN, fO, fH;

        /// <summary>
        /// Private, so outside code can only obtain an instance through Creator.Create, which first
        /// checks the part number.
        /// </summary>
        private TTyp49_11_12(IPartFactory PartFactory, ICreateParameter Parameter)
            : base(PartFactory, Parameter)
        {
        }

        protected override string TableName
        {
            get
            {
                return "Typ492";
            }
        }
        
        /// <summary>
        /// Keys are looked up both as strings ("Typ", "nForm", "Da", "D6", "D2") and as single
        /// chars, so each name must exist in Dims under exactly that form.
        /// </summary>
        protected override void MapDimsToProperties()
        {
            fTypeNo = Dims["Typ"].AsString;
            fE = Dims['E'].AsFloat;

            //Variablen
            fForm = Dims["nForm"].AsInteger;
            fDa = Dims["Da"].AsFloat;
            fA = Dims['A'].AsFloat;
            fB = Dims['B'].AsFloat;
            fS = Dims['S'].AsFloat;
            fC = Dims['C'].AsFloat;
            fD6 = Dims["D6"].AsFloat;
            fD2 = Dims["D2"].AsFloat;
            fE = Dims['E'].AsFloat;
            fF = Dims['F'].AsFloat;
            fR = Dims['R'].AsFloat;
            fL = Dims['L'].AsFloat;
            fN = Dims['N'].AsFloat;
            fO = Dims['O'].AsFloat;
            fH = Dims['H'].AsFloat;
        }
        
        protected override void GenerateElements()
        {
            base.GenerateElements();
            // Hole sizes for up to four holes; BoltH3 and BoltH4 start at 0 so that form 1, which
            // sets neither, draws nothing with a size for them.
            double BoltH1, BoltH2, BoltH3, BoltH4;
            double o1Winkel = 0, o2Winkel = 0, Angle1 = 0, Angle2 = 0;
            Point2D p = new Point2D();
            Point2D p1 = new Point2D(), p2 = new Point2D(), p3 = new Point2D(), p4 = new Point2D();
            Point2D p5 = new Point2D(), p6 = new Point2D(), p7 = new Point2D(), p8 = new Point2D();
            Point2D p9 = new Point2D(), p10 = new Point2D(), p11 = new Point2D(), p12 = new Point2D();
            Point2D p13 = new Point2D(), p14 = new Point2D(), p15 = new Point2D(), p16 = new Point2D(), p17 = new Point2D();
            Point2D p18 = new Point2D(), p19 = new Point2D(), p20 = new Point2D(), p21 = new Point2D();
            Point2D p22 = new Point2D(), p23 = new Point2D(), p24 = new Point2D(), p25 = new Point2D();
            Point2D p26 = new Point2D(), p27 = new Point2D(), p28 = new Point2D(), p29 = new Point2D();
            Point2D p31 = new Point2D(), p32 = new Point2D(), p33 = new Point2D(), p34 = new Point2D();
            Point2D p35 = new Point2D(), p36 = new Point2D(), p41 = new Point2D(), p42 = new Point2D();
            Point2D p43 = new Point2D(), p44 = new Point2D(), p45 = new Point2D(), p46 = new Point2D();
            Point2D pM1 = new Point2D(), pM2 = new Point2D(), pM3 = new Point2D(), pM4 = new Point2D();
            Point2D p51 = new Point2D(), p52 = new Point2D(), p53 = new Point2D(), p54 = new Point2D();
            Point2D p55 = new Point2D(), p56 = new Point2D(), pTmp = new Point2D();
            BoltH3 = 0;
            BoltH4 = 0;

			// Form 1 uses a fixed 8 for the first hole and fD2 for the second; forms 2 and 3 use
			// fD2 for three and four holes; every other form uses fD6 for all four. For example,
			// with fForm = 2 and fD2 = 11, BoltH1 to BoltH3 are 11 and BoltH4 stays 0.
			if(fForm == 1) {
				BoltH1 = 8;
				BoltH2 = fD2;
			} else if(fForm == 2) {
				BoltH1 = fD2;
				BoltH2 = fD2;
				BoltH3 = fD2;
			} else if(fForm == 3) {
				BoltH1 = fD2;
				BoltH2 = fD2;
				BoltH3 = fD2;
				BoltH4 = fD2;
			} else {
				BoltH1 = fD6;
				BoltH2 = fD6;
				BoltH3 = fD6;
				BoltH4 = fD6;
			}

            // Front view: p1 is the origin, and every outline call passes p1.x as its axis value,
            // so the points built here lie on the left of the centre line.
            if (viewMode == Interface2D.Views.Front)
            {
                p1.x = 0;
                p1.y = 0;
                pTmp.x = p1.x;
                pTmp.y = p1.y - fE / 2;
                // The basis mark sits half of fE below the origin; pTmp is reused as the first
                // argument of every later AddMarkPoint call.
                AddMarkPoint(pTmp, p1, "pBasis");

                p2.x = p1.x - (fF / 2) - fS;
                // p2 lies fF/2 + fS left of the centre and fH above the bottom level, which is fE
                // below the origin.
                p2.y = p1.y - fE + fH;

                p3.x = p2.x + fS;
                p3.y = p2.y;

                pM1.x = p1.x;
                pM1.y = p1.y;

                // pM2 gets its x before the call and a zero y; GetKreisMittelpktUndWinkel fills
                // pM2 and the two angles by ref from the circle of radius fDa/2 + fS around pM1
                // and the radius fR.
                pM2.x = p2.x - fR;
                pM2.y = 0;
                calcUnit.calcUnit.GetKreisMittelpktUndWinkel(pM1, (fDa / 2) + fS, fR, ref pM2, ref Angle1, ref o2Winkel);

                pM3.x = pM1.x - fS - fR;
                pM3.y = 0;
                // pM3 is solved with the same circle and radius but a different preset x, and the
                // next three lines turn the result into its reflection below pM1.
                calcUnit.calcUnit.GetKreisMittelpktUndWinkel(pM1, (fDa / 2) + fS, fR, ref pM3, ref Angle2, ref o1Winkel);
                // Reflects pM3 about pM1.y: with pM1.y = 0, a returned y of 12 becomes -12.
                pM3.y = pM1.y - (pM3.y - pM1.y);
                // Both angles are reflected to match: a returned 0.5 rad becomes 2π − 0.5 ≈ 5.78
                // rad, so p6 and p15 land below the centre.
                Angle2 = (2 * Math.PI) - Angle2;
                o1Winkel = (2 * Math.PI) - o1Winkel;

                p4.x = p3.x;
                p4.y = pM2.y;

                // p5 and p6 lie on the circle of radius fDa/2 at the two solved angles, while p15
                // and p16 use the larger radius fDa/2 + fS, giving the inner and outer edges at
                // the same angles.
                p5.x = pM1.x + (fDa / 2) * Math.Cos(Angle1);
                p5.y = pM1.y + (fDa / 2) * Math.Sin(Angle1);

                p6.x = pM1.x + (fDa / 2) * Math.Cos(Angle2);
                p6.y = pM1.y + (fDa / 2) * Math.Sin(Angle2);

                p7.x = pM1.x;
                p7.y = pM3.y;

                p8.x = p7.x;
                // p8 is fR + fS above the bottom, so the arcs around p28 with radii fR + fS and fR
                // connect the vertical edges to the base.
                p8.y = pM1.y - fE + fR + fS;

                p9.x = pM1.x - fS - fR;
                p9.y = pM1.y - fE;

                p10.x = pM1.x - (fB / 2);
                p10.y = p9.y;

                p11.x = p10.x;
                p11.y = p10.y + fS;

                p12.x = p9.x;
                p12.y = p11.y;

                p13.x = p8.x - fS;
                p13.y = p8.y;

                p14.x = p13.x;
                p14.y = p7.y;

                p15.x = pM1.x + ((fDa / 2) + fS) * Math.Cos(Angle2);
                p15.y = pM1.y + ((fDa / 2) + fS) * Math.Sin(Angle2);

                p16.x = pM1.x + ((fDa / 2) + fS) * Math.Cos(Angle1);
                p16.y = pM1.y + ((fDa / 2) + fS) * Math.Sin(Angle1);

                p18.x = p2.x;
                p18.y = p4.y;

                p28.x = p12.x;
                p28.y = p13.y;

                // p20 to p27 are centre-line endpoints that run 20 units past the outline on each
                // side.
                p20.x = p1.x;
                p20.y = p2.y + 20;

                p21.x = p1.x;
                p21.y = p9.y - 20;

                p22.x = p1.x - (fDa / 2) - fS - 20;
                p22.y = pM1.y;

                p23.x = pM1.x + (fDa / 2) + fS + 20;
                p23.y = p1.y;

                p24.x = p2.x - 20;
                p24.y = p1.y - fE + fN + fL;

                // Makes the line symmetric about the origin: p24.x = -(fF/2) - fS - 20, so adding
                // 2·fS + fF + 40 gives +(fF/2 + fS + 20). With fF = 40 and fS = 5 the ends are at
                // -45 and 45.
                p25.x = p24.x + (2 * fS) + fF + 40;
                p25.y = p24.y;

                p26.x = p24.x;
                p26.y = p1.y - fE + fN;

                p27.x = p25.x;
                p27.y = p26.y;

                p31.x = p2.x;
                // p31 to p34 outline a hole of width BoltH1 left of p2, centred vertically on the
                // centre line at p24.y.
                p31.y = p24.y + BoltH1 / 2;

                p32.x = p31.x - BoltH1;
                p32.y = p31.y;

                p33.x = p32.x;
                p33.y = p32.y - BoltH1;

                p34.x = p31.x;
                p34.y = p33.y;

                p35.x = p3.x;
                p35.y = p31.y;

                // Mirrors p3.x to the right of the origin, so the line p35 to p36 spans the whole
                // part at the hole's upper edge; AddMirrorYLine then gets p24.y as its axis value.
                p36.x = p1.x + Math.Abs(p3.x - p1.x);
                p36.y = p35.y;

                p41.x = p13.x;
                // The second hole repeats the same pattern at p13's x and on the centre line at
                // p26.y, sized by BoltH2.
                p41.y = p26.y + BoltH2 / 2;

                p42.x = p41.x - BoltH2;
                p42.y = p41.y;

                p43.x = p42.x;
                p43.y = p42.y - BoltH2;

                p44.x = p41.x;
                p44.y = p43.y;

                p45.x = p8.x;
                p45.y = p41.y;

                p46.x = p1.x + Math.Abs(p8.x - p1.x);
                p46.y = p45.y;

                // Forms 3 and 4 add a third hole row at height fO, built the same way with BoltH4;
                // for other forms p17, p19 and p51 to p56 stay unset and are never drawn.
                if (fForm == 3 || fForm == 4)
				{
					p17.x = p26.x;
					p17.y = p1.y - fE + fO;

					p19.x = p25.x;
					p19.y = p17.y;

					p51.x = p13.x;
					p51.y = p17.y + BoltH4 / 2;

					p52.x = p51.x - BoltH4;
					p52.y = p51.y;

					p53.x = p52.x;
					p53.y = p52.y - BoltH4;

					p54.x = p51.x;
					p54.y = p53.y;

					p55.x = p8.x;
					p55.y = p51.y;

					p56.x = p1.x + Math.Abs(p8.x - p1.x);
					p56.y = p55.y;
				}
				// Part outlines go on the part-line layer first, and centre lines follow after the
				// layer is switched; any call moved across the switch changes its layer.
				SetLayerColorLineTyp(LineTypes.FOR_PARTLINES);
                AddMirrorXLine(p2, p3, p1.x);
                AddMirrorXLine(p3, p4, p1.x);
                AddMirrorXArcCenter2Points(pM2, p5, p4, p1.x);
                AddMirrorXArcCenter2Points(pM1, p5, p6, p1.x);
                AddMirrorXArcCenter2Points(pM3, p7, p6, p1.x);
                AddMirrorXLine(p7, p8, p1.x);
                // The base corner arc is drawn twice around p28, once with the outer radius fR +
                // fS and once with the inner radius fR, over the same angle range.
                AddMirrorXArc(p28, (fR + fS), 4.71238898038469, 0, p1.x);
                AddMirrorXLine(p9, p10, p1.x);
                AddMirrorXLine(p10, p11, p1.x);
                AddMirrorXLine(p11, p12, p1.x);
                AddMirrorXArc(p28, fR, 4.71238898038469, 0, p1.x);
                AddMirrorXLine(p13, p14, p1.x);
                AddMirrorXArcCenter2Points(pM3, p14, p15, p1.x);
                AddMirrorXArcCenter2Points(pM1, p16, p15, p1.x);
                AddMirrorXArcCenter2Points(pM2, p16, p18, p1.x);
                AddMirrorXLine(p18, p2, p1.x);
                AddMirrorXLine(p31, p32, p1.x);
                AddMirrorXLine(p32, p33, p1.x);
                AddMirrorXLine(p33, p34, p1.x);
                AddMirrorYLine(p35, p36, p24.y);
                AddMirrorXLine(p41, p42, p1.x);
                AddMirrorXLine(p42, p43, p1.x);
                AddMirrorXLine(p43, p44, p1.x);
                AddMirrorYLine(p45, p46, p26.y);
                if (fForm == 3 || fForm == 4)
				{
					AddMirrorXLine(p51, p52, p1.x);
					AddMirrorXLine(p52, p53, p1.x);
					AddMirrorXLine(p53, p54, p1.x);
					AddMirrorYLine(p55, p56, p17.y);
				}

				SetLayerColorLineTyp(LineTypes.FOR_CENTERLINES);
                AddLine(p20, p21);
                AddLine(p22, p23);
                AddLine(p24, p25);
                AddLine(p26, p27);
                if (fForm == 3 || fForm == 4)
				{
					AddLine(p17, p19);

					// The third-row centre-line ends are labelled "p28" and "p29", not after their
					// variables.
					AddMarkPoint(pTmp, p17, "p28");
					AddMarkPoint(pTmp, p19, "p29");
					AddMarkPoint(pTmp, p51, "p51");
					AddMarkPoint(pTmp, p52, "p52");
					AddMarkPoint(pTmp, p53, "p53");
					AddMarkPoint(pTmp, p54, "p54");
					AddMarkPoint(pTmp, p55, "p55");
					AddMarkPoint(pTmp, p56, "p56");
				}

				// Labels do not follow variable names: p2 to p16 are labelled one lower, p18 is
				// "p16" and p28 is "pM4", so these strings, not the variables, define the
				// published point names.
				AddMarkPoint(pTmp, p2, "p1");
                AddMarkPoint(pTmp, p3, "p2");
                AddMarkPoint(pTmp, p4, "p3");
                AddMarkPoint(pTmp, p5, "p4");
                AddMarkPoint(pTmp, p6, "p5");
                AddMarkPoint(pTmp, p7, "p6");
                AddMarkPoint(pTmp, p8, "p7");
                AddMarkPoint(pTmp, p9, "p8");
                AddMarkPoint(pTmp, p10, "p9");
                AddMarkPoint(pTmp, p11, "p10");
                AddMarkPoint(pTmp, p12, "p11");
                AddMarkPoint(pTmp, p13, "p12");
                AddMarkPoint(pTmp, p14, "p13");
                AddMarkPoint(pTmp, p15, "p14");
                AddMarkPoint(pTmp, p16, "p15");
                AddMarkPoint(pTmp, p18, "p16");
                AddMarkPoint(pTmp, p20, "p20");
                AddMarkPoint(pTmp, p21, "p21");
                AddMarkPoint(pTmp, p22, "p22");
                AddMarkPoint(pTmp, p23, "p23");
                AddMarkPoint(pTmp, p24, "p24");
                AddMarkPoint(pTmp, p25, "p25");
                AddMarkPoint(pTmp, p26, "p26");
                AddMarkPoint(pTmp, p27, "p27");
                AddMarkPoint(pTmp, pM1, "pM1");
                AddMarkPoint(pTmp, pM2, "pM2");
                AddMarkPoint(pTmp, pM3, "pM3");
                AddMarkPoint(pTmp, p28, "pM4");
                AddMarkPoint(pTmp, p31, "p31");
                AddMarkPoint(pTmp, p32, "p32");
                AddMarkPoint(pTmp, p33, "p33");
                AddMarkPoint(pTmp, p34, "p34");
                AddMarkPoint(pTmp, p35, "p35");
                AddMarkPoint(pTmp, p36, "p36");
                AddMarkPoint(pTmp, p41, "p41");
                AddMarkPoint(pTmp, p42, "p42");
                AddMarkPoint(pTmp, p43, "p43");
                AddMarkPoint(pTmp, p44, "p44");
                AddMarkPoint(pTmp, p45, "p45");
                AddMarkPoint(pTmp, p46, "p46");
            }
            else
            {
                // Any view other than Front: p is the origin, and the outline is a rectangle of
                // width fA and height fH whose bottom edge lies fL/2 + fN below the origin.
                p.x = 0;
                p.y = 0;
                pTmp.x = p.x;
                pTmp.y = p.y - fE / 2;
                AddMarkPoint(pTmp, p, "pBasis");

                p1.x = p.x + (fA / 2);
                p1.y = p.y - (fL / 2) - fN;

                p2.y = p1.y + fH;
                p2.x = p1.x;

                p3.y = p2.y;
                // p3.x = p2.x − fA = −fA/2, so the rectangle is centred on the origin.
                p3.x = p2.x - fA;

                p4.y = p1.y;
                p4.x = p3.x;

                // p5 and p6 form a horizontal line fS above the bottom edge.
                p5.y = p1.y + fS;
                p5.x = p1.x;

                p6.y = p5.y;
                p6.x = p4.x;

                p7.y = p1.y - 20;
                p7.x = p.x;

                p8.y = p2.y + 20;
                p8.x = p.x;

                p9.y = p.y;
                p9.x = p4.x - 20;

                p10.y = p.y;
                p10.x = p1.x + 20;

                // Hole centres: p11 at (0, fL/2) for the first hole, p12 and p13 at (∓fC/2, −fL/2)
                // for the second and third.
                p11.y = p.y + (fL / 2);
                p11.x = p.x;

                p12.y = p.y - (fL / 2);
                p12.x = p.x - (fC / 2);

                p13.y = p12.y;
                p13.x = p.x + (fC / 2);

                p14.y = p11.y;
                // Each centre-line cross arm runs one full hole size to each side of the centre.
                // With BoltH1 = 8, the circle radius is 4 and the line spans x = −8 to 8,
                // extending 4 past the circle.
                p14.x = p11.x - BoltH1;

                p15.y = p11.y;
                p15.x = p11.x + BoltH1;

                p16.y = p12.y;
                p16.x = p12.x - BoltH2;

                p17.y = p12.y;
                p17.x = p12.x + BoltH2;

                // Forms 2 to 4 add the vertical arm through p12, which uses BoltH2, and both arms
                // through p13; forms 3 and 4 also add the fourth centre p24, fO above the bottom
                // edge, which has only a horizontal arm.
                if (fForm == 2 || fForm == 3 || fForm == 4)
				{
					p18.y = p12.y - BoltH2;
					p18.x = p12.x;

					p19.y = p12.y + BoltH2;
					p19.x = p12.x;

					p20.y = p13.y;
					p20.x = p13.x - BoltH3;

					p21.y = p13.y;
					p21.x = p13.x + BoltH3;

					p22.y = p13.y - BoltH3;
					p22.x = p13.x;

					p23.y = p13.y + BoltH3;
					p23.x = p13.x;

					if (fForm == 3 || fForm == 4)
					{
						p24.y = p1.y + fO;
						p24.x = p.x;

						p25.y = p24.y;
						p25.x = p24.x - BoltH4;

						p26.y = p25.y;
						p26.x = p24.x + BoltH4;
					}
				}

				SetLayerColorLineTyp(LineTypes.FOR_PARTLINES);
                AddMirrorXLine(p1, p2, p.x);
                AddMirrorXLine(p2, p3, p.x);
                AddMirrorXLine(p3, p4, p.x);
                AddMirrorXLine(p4, p1, p.x);
                AddMirrorXLine(p5, p6, p.x);
                // Circles take half the hole size as radius; form 1 draws only the first two
                // circles.
                AddCircle(p11, BoltH1 / 2);
                AddCircle(p12, BoltH2 / 2);
                if (fForm == 2 || fForm == 3 || fForm == 4)
				{
					AddCircle(p13, BoltH3 / 2);
					if (fForm == 3 || fForm == 4)
					{
						AddCircle(p24, BoltH4 / 2);
					}
				}

				SetLayerColorLineTyp(LineTypes.FOR_CENTERLINES);
                AddLine(p7, p8);
                AddLine(p9, p10);
                AddLine(p14, p15);
                AddLine(p16, p17);
                if (fForm == 2 || fForm == 3 || fForm == 4)
				{
					AddLine(p18, p19);
					AddLine(p20, p21);
					AddLine(p22, p23);
					if (fForm == 3 || fForm == 4)
					{
						AddLine(p25, p26);
					}
				}
				AddMarkPoint(pTmp, p1, "p1");
                AddMarkPoint(pTmp, p2, "p2");
                AddMarkPoint(pTmp, p3, "p3");
                AddMarkPoint(pTmp, p4, "p4");
                AddMarkPoint(pTmp, p5, "p5");
                AddMarkPoint(pTmp, p6, "p6");
                AddMarkPoint(pTmp, p7, "p10");
                AddMarkPoint(pTmp, p8, "p11");
                AddMarkPoint(pTmp, p9, "p12");
                AddMarkPoint(pTmp, p10, "p13");
                AddMarkPoint(pTmp, p14, "p14");
                AddMarkPoint(pTmp, p15, "p15");
                AddMarkPoint(pTmp, p16, "p16");
                AddMarkPoint(pTmp, p17, "p17");
				// Form values above 1 also register p18 to p23, including values above 4, for
				// which those points were not computed above.
				if (fForm > 1)
				{
					AddMarkPoint(pTmp, p18, "p18");
					AddMarkPoint(pTmp, p19, "p19");
					AddMarkPoint(pTmp, p20, "p20");
					AddMarkPoint(pTmp, p21, "p21");
					AddMarkPoint(pTmp, p22, "p22");
					AddMarkPoint(pTmp, p23, "p23");
				}

				if (fForm == 3 || fForm == 4)
				{
					// The fourth hole's arm ends are labelled "p24" and "p25", and its centre p24
					// is labelled "pM4".
					AddMarkPoint(pTmp, p25, "p24");
					AddMarkPoint(pTmp, p26, "p25");
					AddMarkPoint(pTmp, p24, "pM4");
				}

				// Hole centres are published as pM1 to pM3 in every form, including p13 for form
				// 1, where no third circle is drawn.
				AddMarkPoint(pTmp, p11, "pM1");
                AddMarkPoint(pTmp, p12, "pM2");
                AddMarkPoint(pTmp, p13, "pM3");
            }
        }

        private int GetForm()
        {
            return fForm;
        }

        /// <summary>
        /// These read-only properties return the fields as set by the most recent
        /// MapDimsToProperties call.
        /// </summary>
        public double Da
        {
            get { return fDa; }
        }

        public double A
        {
            get { return fA; }
        }

        public double B
        {
            get { return fB; }
        }

        public double S
        {
            get { return fS; }
        }

        public double C
        {
            get { return fC; }
        }

        public double D6
        {
            get { return fD6; }
        }

        public double D2
        {
            get { return fD2; }
        }

        public double F
        {
            get { return fF; }
        }

        public double R
        {
            get { return fR; }
        }

        public double L
        {
            get { return fL; }
        }

        public double N
        {
            get { return fN; }
        }

        public double O
        {
            get { return fO; }
        }

        public double H
        {
            get { return fH; }
        }

        public int Form
        {
            get { return fForm; }
        }
        public new class Creator : PartCreatorBase, IPartCreatorFromType, IPartCreator
        {
            /// <summary>
            /// Accepts part numbers of at least six characters that begin with "49", taking a
            /// two-digit code from positions 4 and 5. If position 4 is '6' or higher, 5 is
            /// subtracted from its character code first. For example, "490061" gives '1' + '1' =
            /// "11", which is accepted, and "490071" gives "21", which is rejected. A non-digit
            /// code makes Convert.ToInt32 throw a FormatException.
            /// </summary>
            public override bool IsResponsibleFor(string PartNo)
            {
                if (PartNo.Length < 6)
                {
                    return false;
                }
                if (PartNo.StartsWith("49"))
                {
                    string tmpCode;
                    if ('6' <= PartNo[4])
                    {
                        tmpCode = ((char)(PartNo[4] - 5)).ToString() + PartNo[5].ToString();
                    }
                    else
                    {
                        tmpCode = PartNo.Substring(4, 2);
                    }
                    // Only codes up to 12 are accepted, including 00.
                    return (Convert.ToInt32(tmpCode) <= 12);
                }
                return false;
            }
            public IPart Create(IPartFactory PartFactory, ICreateParameter Parameter)
            {
                // Returns null rather than throwing when the type number is not handled, so
                // callers can try other creators.
                if (!IsResponsibleFor(Parameter.TypeNo)) return null;
                return new TTyp49_11_12(PartFactory, Parameter);
            }
        }
    }
}
