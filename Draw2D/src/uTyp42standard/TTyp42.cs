/*
 * Builds the 2D drawing of a "42" part whose fifth and sixth type-number characters are not "17".
 * Creator filters the number, MapDimsToProperties copies dimensions into fields, and
 * GenerateElements draws either the front view or the other view. GenerateElements allocates its
 * own points instead of calling CreatePoints. It gets circle centres and angles from calcUnit
 * helpers that return results by ref, derives each S counterpart from its base point and pM1, and
 * marks every point relative to pBasis, E/2 below the origin.
 */
using System;
using System.Xml.Serialization;
using Draw2D;
using Interface2D;
using uPart;


namespace uTyp42standard
{
	public class TTyp42 : TPart, IDraw, uPartInterfaces.IPart, IDebug, uIntTyp42standard.ITyp42standard
	{
		public class Creator : PartCreatorBase, IPartCreatorFromType
		{
			public override bool IsResponsibleFor(string PartNo)
			{
				if (PartNo.Length < 6)
					return false;

				// Substring(4, 2) relies on the length check; "420017" is rejected, "420012"
				// accepted.
				return (PartNo.StartsWith("42") && (! PartNo.Substring(4,2).Equals("17")));
			}

			public uPartInterfaces.IPart Create(IPartFactory PartFactory, ICreateParameter Parameter)
			{
				if (! IsResponsibleFor(Parameter.TypeNo))
					return null;
				else
					return new TTyp42(PartFactory, Parameter);
			}
		}

		private double fDa;
		private double fB;
		private double fS;
		private double fC;
		private double fD2;
		private double fF;
		private double fR;

		private TTyp42(IPartFactory PartFactory, ICreateParameter Parameter) :
			base (PartFactory, Parameter)
		{
		}

		public double Da
		{
			get { return fDa; }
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
		protected override void MapDimsToProperties()
		{
			fTypeNo = Dims["Typ"].AsString;
			fE = Dims['E'].AsFloat;
			fDa = Dims["Da"].AsFloat;                                            
			fB = Dims['B'].AsFloat;                                              
			fS = Dims['S'].AsFloat;                                              
			fC = Dims['C'].AsFloat;                                              
			fD2 = Dims["D2"].AsFloat;                                            
			fF = Dims['F'].AsFloat;                                              
			fR = Dims['R'].AsFloat;                                              
		}

		protected override void GenerateElements()
		{

			base.GenerateElements();

			// Every point is allocated with new and a1..a4 are zeroed, because C# requires ref
			// arguments to be definitely assigned before the calcUnit calls.
			uTypes.Point2D p0, p1, p2, p3, p4, p5, p6, p7, p8, p9, p10, p11, p12, p13, p14, p20, p21, p22, p23, p24, p25, p26, p27, p28, p29, p30, p31, p4S, p5S, p6S, p7S, pM1, pM2, pM3, pM2S, pM3S, pBasis;
			double a1, a2, a3, a4;

			p0 = new uTypes.Point2D();
			p1 = new uTypes.Point2D();
			p2 = new uTypes.Point2D();
			p3 = new uTypes.Point2D();
			p4 = new uTypes.Point2D();
			p5 = new uTypes.Point2D();
			p6 = new uTypes.Point2D();
			p7 = new uTypes.Point2D();
			p8 = new uTypes.Point2D();
			p9 = new uTypes.Point2D();
			p10 = new uTypes.Point2D();
			p11 = new uTypes.Point2D();
			p12 = new uTypes.Point2D();
			p13 = new uTypes.Point2D();
			p14 = new uTypes.Point2D();

			p4S = new uTypes.Point2D();
			p5S = new uTypes.Point2D();
			p6S = new uTypes.Point2D();
			p7S = new uTypes.Point2D();

			p20 = new uTypes.Point2D();
			p21 = new uTypes.Point2D();
			p22 = new uTypes.Point2D();
			p23 = new uTypes.Point2D();
			p24 = new uTypes.Point2D();
			p25 = new uTypes.Point2D();
			p26 = new uTypes.Point2D();
			p27 = new uTypes.Point2D();
			p28 = new uTypes.Point2D();
			p29 = new uTypes.Point2D();
			p30 = new uTypes.Point2D();
			p31 = new uTypes.Point2D();

			pM1 = new uTypes.Point2D();
			pM2 = new uTypes.Point2D();
			pM3 = new uTypes.Point2D();
			pM2S = new uTypes.Point2D();
			pM3S = new uTypes.Point2D();
			pBasis = new uTypes.Point2D();

			a1 = 0.0F;
			a2 = 0.0F;
			a3 = 0.0F;
			a4 = 0.0F;

			if (viewMode == Views.Front)
			{
				// Front view: p0 is the origin, and pM1, the centre of the Da arcs, lies E below
				// it.
				p0.x = 0.0;
				p0.y = 0.0;

				pBasis.x = p0.x;
				pBasis.y = p0.y - (fE / 2.0);
				AddMarkPoint(pBasis, p0, "pBasis");

				pM1.x = p0.x;   pM1.y = p0.y - fE;
				// p4 is the inner top corner at x = -F/2 and height C; p6 is S further out; p8 to
				// p9 is the vertical centre line from C + 20 down to -2E - C - 20.
				p4.x = p0.x - (fF / 2.0);  p4.y = p0.y + fC;
				p6.x = p4.x - fS;  p6.y = p4.y;
				p8.x = pM1.x;   p8.y = p0.y + fC + 20.0;
				p9.x = pM1.x;   p9.y = pM1.y - fE - fC - 20.0;

				// pM2 and pM3 are seeded at (p4.x - R - S, 0) before GetKreisMittelpktUndWinkel
				// takes them by ref. pM2, a1 and a2 come from radii Da/2 and R + S, and pM3, a3
				// and a4 from Da/2 + S and R.
				pM2.x = p4.x - fR - fS;   pM2.y = 0.0;
				calcUnit.calcUnit.GetKreisMittelpktUndWinkel(pM1, (fDa / 2.0), fR + fS, ref pM2, ref a1, ref a2);
				
				pM3.x = p4.x - fR - fS;   pM3.y = 0.0;
				calcUnit.calcUnit.GetKreisMittelpktUndWinkel(pM1, (fDa / 2.0) + fS, fR, ref pM3, ref a3, ref a4);

				// p5 and p7 take pM3.y, so they must follow the pM3 call.
				p5.x = p4.x;   p5.y = pM3.y;
				p7.x = p6.x;   p7.y = pM3.y;

				// Each S point is produced from its base point and pM1 by GetSpiegelXPunkt and
				// feeds the second flank drawn below.
				calcUnit.calcUnit.GetSpiegelXPunkt(pM1, pM2, ref pM2S);
				calcUnit.calcUnit.GetSpiegelXPunkt(pM1, pM3, ref pM3S);
				calcUnit.calcUnit.GetSpiegelXPunkt(pM1, p4, ref p4S);
				calcUnit.calcUnit.GetSpiegelXPunkt(pM1, p5, ref p5S);
				calcUnit.calcUnit.GetSpiegelXPunkt(pM1, p6, ref p6S);
				calcUnit.calcUnit.GetSpiegelXPunkt(pM1, p7, ref p7S);

				// p20..p23 outline a D2-sized square left of p6, centred on y = 0, so D2 = 10
				// spans y 5 to -5; p25 carries p24's x over to the positive side.
				p20.x = p6.x;  p20.y = p0.y + (fD2 / 2.0);
				p21.x = p20.x - fD2;  p21.y = p20.y;
				p22.x = p21.x;  p22.y = p21.y - fD2;
				p23.x = p20.x;  p23.y = p22.y;
				p24.x = p4.x;   p24.y = p20.y;
				p25.x = p0.x + Math.Abs(p4.x - p0.x);   p25.y = p24.y;

				calcUnit.calcUnit.GetSpiegelXPunkt(pM1, p20, ref p26);
				calcUnit.calcUnit.GetSpiegelXPunkt(pM1, p21, ref p27);
				calcUnit.calcUnit.GetSpiegelXPunkt(pM1, p22, ref p28);
				calcUnit.calcUnit.GetSpiegelXPunkt(pM1, p23, ref p29);
				calcUnit.calcUnit.GetSpiegelXPunkt(pM1, p24, ref p30);
				calcUnit.calcUnit.GetSpiegelXPunkt(pM1, p25, ref p31);

				// p10 to p11 runs from 20 left of the square to the same distance right of x = 0;
				// p12 to p13 passes through pM1, 20 beyond the outer arc.
				p10.x = p21.x - 20.0;  p10.y = p0.y;
				p11.x = p0.x + Math.Abs(p10.x - p0.x);   p11.y = p10.y;
				p12.x = pM1.x - (fDa / 2.0) - (fS) - (20.0);   p12.y = pM1.y;
				p13.x = pM1.x + (fDa / 2.0) + (fS) + (20.0);   p13.y = pM1.y;

				SetLayerColorLineTyp(LineTypes.FOR_PARTLINES);  //partlines

				// Each big arc around pM1 runs from a start angle to 2π minus it; the small arcs
				// around pM2 and pM3 end at angle 0, and those around the S centres start there.
				AddMirrorXArc(pM1, (fDa / 2.0) + fS, a3, (2.0 * Math.PI) - a3, p0.x);
				AddMirrorXArc(pM1, fDa / 2.0, a1, (2.0 * Math.PI) - a1, p0.x);

				AddMirrorXArc(pM2, fR + fS, a2, 0, p0.x);
				AddMirrorXArc(pM3, fR, a4, 0, p0.x);

				AddMirrorXArc(pM2S, fR + fS, 0, (2.0 * Math.PI) - a2, p0.x);
				AddMirrorXArc(pM3S, fR, 0, (2.0 * Math.PI) - a4, p0.x);

				AddMirrorXLine(p5, p4, p0.x);
				AddMirrorXLine(p4, p6, p0.x);
				AddMirrorXLine(p6, p7, p0.x);
				AddMirrorXLine(p5S, p4S, p0.x);
				AddMirrorXLine(p4S, p6S, p0.x);
				AddMirrorXLine(p6S, p7S, p0.x);

				AddMirrorXLine(p20, p21, p0.x);
				AddMirrorXLine(p21, p22, p0.x);
				AddMirrorXLine(p22, p23, p0.x);
				// The p24-p25 line uses p0.y as its mirror coordinate, and p30-p31 uses p0.y - 2E.
				AddMirrorYLine(p24, p25, p0.y);

				AddMirrorXLine(p26, p27, p0.x);
				AddMirrorXLine(p27, p28, p0.x);
				AddMirrorXLine(p28, p29, p0.x);

				AddMirrorYLine(p30, p31, p0.y - (2.0 * fE));

				SetLayerColorLineTyp(LineTypes.FOR_CENTERLINES);  //centerlines

				AddMirrorYLine(p10, p11, pM1.y);
				AddLine(p12, p13);
				AddLine(p9, p8);

				AddMarkPoint(pBasis, p4, "p4");
				AddMarkPoint(pBasis, p5, "p5");
				AddMarkPoint(pBasis, p6, "p6");
				AddMarkPoint(pBasis, p7, "p7");
				AddMarkPoint(pBasis, p8, "p8");
				AddMarkPoint(pBasis, p9, "p9");
				AddMarkPoint(pBasis, p10, "p10");
				AddMarkPoint(pBasis, p11, "p11");
				AddMarkPoint(pBasis, p12, "p12");
				AddMarkPoint(pBasis, p13, "p13");

				AddMarkPoint(pBasis, p4S, "p4S");
				AddMarkPoint(pBasis, p5S, "p5S");
				AddMarkPoint(pBasis, p6S, "p6S");
				AddMarkPoint(pBasis, p7S, "p7S");

				AddMarkPoint(pBasis, pM1, "pM1");
				AddMarkPoint(pBasis, pM2, "pM2");
				AddMarkPoint(pBasis, pM3, "pM3");
				AddMarkPoint(pBasis, pM2S, "pM2S");
				AddMarkPoint(pBasis, pM3S, "pM3S");

				AddMarkPoint(pBasis, p20, "p20");
				AddMarkPoint(pBasis, p21, "p21");
				AddMarkPoint(pBasis, p22, "p22");
				AddMarkPoint(pBasis, p23, "p23");
				AddMarkPoint(pBasis, p24, "p24");
				AddMarkPoint(pBasis, p25, "p25");

				AddMarkPoint(pBasis, p26, "p26");
				AddMarkPoint(pBasis, p27, "p27");
				AddMarkPoint(pBasis, p28, "p28");
				AddMarkPoint(pBasis, p29, "p29");
				AddMarkPoint(pBasis, p30, "p30");
				AddMarkPoint(pBasis, p31, "p31");

			}
			else
			{
				// Other view: p1..p4 form a B-wide rectangle from y = C down to -2E - C, e.g. E =
				// 30, C = 15, B = 40 gives corners (±20, 15) and (±20, -75).
				p0.x = 0.0;
				p0.y = 0.0;

				pBasis.x = p0.x;
				pBasis.y = p0.y - (fE / 2.0);
				AddMarkPoint(pBasis, p0, "pBasis");

				p1.x = p0.x - (fB / 2.0);   p1.y = p0.y + fC;
				p2.x = p1.x;   p2.y = p0.y - (2.0 * fE) - fC;
				p3.x = p2.x + fB;   p3.y = p2.y;
				p4.x = p3.x;   p4.y = p1.y;

				// Two holes of diameter D2 sit at pM1 (the origin) and pM2 (2E below). Each gets
				// centre lines reaching D2 from its centre, twice the hole radius.
				pM1.x = p0.x;   pM1.y = p0.y;
				pM2.x = p0.x;   pM2.y = p0.y - (2.0 * fE);

				p5.x = pM1.x;   p5.y = pM1.y - fD2;
				p6.x = pM1.x;   p6.y = pM1.y + fD2;
				p7.x = pM2.x;   p7.y = pM2.y - fD2;
				p8.x = pM2.x;   p8.y = pM2.y + fD2;
				p9.x = pM1.x + fD2;   p9.y = pM1.y;
				p10.x = pM1.x - fD2;   p10.y = pM1.y;
				p11.x = pM2.x + fD2;   p11.y = pM2.y;
				p12.x = pM2.x - fD2;   p12.y = pM2.y;

				// p13-p14 crosses at y = -E, midway between the holes, 20 beyond each side.
				p13.x = p0.x + (fB / 2.0) + (20.0);   p13.y = p0.y - fE;
				p14.x = p0.x - (fB / 2.0) - (20.0);   p14.y = p0.y - fE;

				SetLayerColorLineTyp(LineTypes.FOR_PARTLINES);  //partlines
				AddLine(p1, p2);
				AddLine(p2, p3);
				AddLine(p3, p4);
				AddLine(p4, p1);

				AddCircle(pM1, fD2 / 2.0);
				AddCircle(pM2, fD2 / 2.0);

				SetLayerColorLineTyp(LineTypes.FOR_CENTERLINES);  //centerlines

				AddLine(p5, p6);
				AddLine(p7, p8);

				AddLine(p9, p10);
				AddLine(p11, p12);

				AddLine(p13, p14);

				AddMarkPoint(pBasis, p1, "p1");
				AddMarkPoint(pBasis, p2, "p2");
				AddMarkPoint(pBasis, p3, "p3");
				AddMarkPoint(pBasis, p4, "p4");

				AddMarkPoint(pBasis, p5, "p5");
				AddMarkPoint(pBasis, p6, "p6");
				AddMarkPoint(pBasis, p7, "p7");
				AddMarkPoint(pBasis, p8, "p8");

				AddMarkPoint(pBasis, p9, "p9");
				AddMarkPoint(pBasis, p10, "p10");
				AddMarkPoint(pBasis, p11, "p11");
				AddMarkPoint(pBasis, p12, "p12");

				AddMarkPoint(pBasis, p13, "p13");
				AddMarkPoint(pBasis, p14, "p14");

				AddMarkPoint(pBasis, pM1, "pM1");
				AddMarkPoint(pBasis, pM2, "pM2");
			}

		}
	}
}
