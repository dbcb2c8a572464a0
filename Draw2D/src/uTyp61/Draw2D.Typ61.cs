/*
 * Builds a 2D drawing of a part from its named dimensions. MapDimsToProperties copies the
 * dimension table and the cut height into fields, and GenerateElements turns them into points,
 * lines, arcs and circles, either for the front view or for any other view. Points are placed
 * around pBasis, whose y is K/2, so the part's horizontal axis lies at y = 0; the contour calls
 * take pBasis.x as their last argument. Named mark points are added for most computed points. The
 * nested Creator decides from the type number whether this class handles a part, and builds
 * instances through the private constructor.
 */
using System;
using Interface2D;
using Draw2D;
using uPart;
using uPartInterfaces;
using uTypes;
using uIntTyp61;
using calcUnit;

namespace uTyp61
{
	public class TTyp61 : TPart, IDraw, ITyp61
	{
		/// <summary>
		/// Backing fields for the read-only properties below, assigned only in MapDimsToProperties;
		/// fCutHeight has no property and only steers GenerateElements.
		/// </summary>
		double fD2;
		double fD3;
		double fA;
		double fB;
		double fC;
		double fD;
		double fF;
		double fG;
		double fH;
		double fK;
		double fL1;
		double fL;
		double fW;
		double fR1;
		double fR2;
		double fR;
		double fRx;
		double fDsch;
		double fSsch;
		double fX;
		double fCutHeight;

		/// <summary>
		/// Has no access modifier and is therefore private, so outside code obtains instances
		/// through the nested Creator.
		/// </summary>
		TTyp61(IPartFactory PartFactory, ICreateParameter Parameter)
			: base(PartFactory, Parameter)
		{
		}
		/// <summary>
		/// Expose the dimensions read-only; their values change only when MapDimsToProperties runs.
		/// </summary>
		public double D2 {get{return fD2;}}
		public double D3 {get{return fD3;}}
		public double A {get{return fA;}}
		public double B {get{return fB;}}
		public double C {get{return fC;}}
		public double D {get{return fD;}}
		public double F {get{return fF;}}
		public double G {get{return fG;}}
		public double H {get{return fH;}}
		public double K {get{return fK;}}
		public double L1 {get{return fL1;}}
		public double L {get{return fL;}}
		public double W {get{return fW;}}
		public double R1 {get{return fR1;}}
		public double R2 {get{return fR2;}}
		public double R {get{return fR;}}
		public double Rx {get{return fRx;}}
		public double Dsch {get{return fDsch;}}
		public double Ssch {get{return fSsch;}}
		public double X {get{return fX;}}
		//	Liest die Masse ein und ordnet Sie den Membervariablen zu
		protected override void MapDimsToProperties()
		{
			// Single-letter dimensions are looked up with a char key and the others with a string
			// key; fTypeNo takes the "Typ" entry as text.
			fTypeNo = Dims["Typ"].AsString;
			fD2 = Dims["D2"].AsFloat;
			fD3 = Dims["D3"].AsFloat;
			fA = Dims['A'].AsFloat;
			fB = Dims['B'].AsFloat;
			fC = Dims['C'].AsFloat;
			fD = Dims['D'].AsFloat;
			fF = Dims['F'].AsFloat;
			fG = Dims['G'].AsFloat;
			fH = Dims['H'].AsFloat;
			fK = Dims['K'].AsFloat;
			fL1 = Dims["L1"].AsFloat;
			fL = Dims['L'].AsFloat;
			fW = Dims['W'].AsFloat;
			fR1 = Dims["R1"].AsFloat;
			fR2 = Dims["R2"].AsFloat;
			fR = Dims['R'].AsFloat;
			fRx = Dims["Rx"].AsFloat;
			fDsch = Dims["Dsch"].AsFloat;
			fSsch = Dims["Ssch"].AsFloat;
			fX = Dims['X'].AsFloat;
			// Parameter1 is the cut height. Zero selects the full half-section view. Read here, as
			// the base constructor generates the elements before this class's constructor body runs.
			fCutHeight = Parameter1;
		}
		//	Erzeugt die einzelnen Elemente (Strecken, Kreisbögen) der Zeichnung
		protected override void GenerateElements()
		{
			base.GenerateElements(); // Mit Mittellinien
			// dAlpha and dBeta are set only in the non-front branch by GetKreisMittelpktUndWinkel;
			// h is used only in the front view.
			double dAlpha = 0.0, dBeta = 0.0, h;
			double CutKorr;
			
			// CutKorr is the 2-unit leg of the chamfers at p22/p23 and p24/p25, and the inset of
			// the second circle in the other view, e.g. D3 = 40 gives a circle of radius 18.
			CutKorr = 2.0;
			//	Schweissendenbasis pBasis im lokalen Koordinatensystem
			Point2D pBasis = new Point2D();
			
			pBasis.x = 0.0;
			// Lifting the base by K/2 puts every expression of the form pBasis.y - fK/2 at y = 0,
			// the part's horizontal axis.
			pBasis.y = 0.0+fK/2;
			
			Point2D pBasis0 = new Point2D();
			pBasis0.x = 0.0;
			pBasis0.y = 0.0;
			// Mark points are given relative to pBasis0 at the origin.
			AddMarkPoint( pBasis0,pBasis,"pBasis");


			if (viewMode == Interface2D.Views.Front) {
				//	Aufsteigende Linie von Nullpunkt auf Kante Halbrohr
				Point2D p1,p2,p3,p4,p5,p6,p7,p8,p9,p10,p11,p12,p13,p14,p15,p16,p17,p18,p19,p20,p21,p22,p23,p24,p25,p26,p50,p51,p52,p53;
				
				p1 = new Point2D();
				p2 = new Point2D();
				p3 = new Point2D();
				p4 = new Point2D();
				p5 = new Point2D();
				p6 = new Point2D();
				p7 = new Point2D();
				p8 = new Point2D();
				p9 = new Point2D();
				p10 = new Point2D();
				p11 = new Point2D();
				p12 = new Point2D();
				p13 = new Point2D();
				p14 = new Point2D();
				p15 = new Point2D();
				p16 = new Point2D();
				p17 = new Point2D();
				p18 = new Point2D();
				p19 = new Point2D();
				p20 = new Point2D();
				p21 = new Point2D();
				p22 = new Point2D();
				p23 = new Point2D();
				p24 = new Point2D();
				p25 = new Point2D();
				p26 = new Point2D();
				p50 = new Point2D();
				p51 = new Point2D();
				p52 = new Point2D();
				p53 = new Point2D();
				Point2D pL1 = new Point2D();
				Point2D pM1 = new Point2D();
				Point2D p1Dummy = new Point2D();
				Point2D p1_1 = new Point2D();
				Point2D p1_2 = new Point2D();
				Point2D p1m = new Point2D();
				Point2D p2_1 = new Point2D();
				Point2D p2_2 = new Point2D();
				Point2D p2m = new Point2D();
				Point2D p13_1 = new Point2D();
				Point2D p13_2 = new Point2D();
				Point2D p13m = new Point2D();
				// Only the right half is computed: p1 to p2 is a top edge of length L1 at y = K/2,
				// ending at x = A/2.
				p1.x = pBasis.x+fA/2.0-fL1;
				p1.y = pBasis.y;
				p2.x = p1.x+fL1;
				p2.y = p1.y;
				p3.x = pBasis.x+fH/2.0;
				p3.y = pBasis.y-fK/2.0+fD3/2.0;
				p4.x = p3.x;
				p4.y = p3.y-fD3;
				p5.x = p2.x;
				// With no cut, p5 lies below p4 by the gap between the top edge and p3, e.g. K =
				// 60 and D3 = 40 put p4 at -20 and p5 at -30; with a cut it sits at -fCutHeight,
				// so a cut height of 15 gives y = -15.
				if (fCutHeight == 0) {
					p5.y = p4.y-Math.Abs(p2.y-p3.y);
				} else {
					p5.y = pBasis.y - fK/2.0 - fCutHeight;
				}
				p6.x = p5.x;
				// p6.y reduces to W - B, which is W above the bottom line y = -B at p7.
				p6.y = p2.y-(fK/2 + fB - fW);
				p7.x = p6.x;
				p7.y = pBasis.y-fK/2.0-fB;

				// h is how far p8 lies left of p7, so that p8 and p6 both sit on the radius-R2
				// circle around pM1 = (A/2 - R2, W - B); for R2 = 5 and W = 3 it is 5 - 4 = 1. An
				// R2 smaller than W takes the root of a negative number and yields NaN.
				h = fR2 - Math.Sqrt(fR2 *fR2 -fW*fW);
				p8.x = p7.x-h;
				
				p8.y = p7.y;				
				p9.x = pBasis.x;
				p9.y = p8.y;
				p10.x = pBasis.x+fF/2.0;
				p10.y = p3.y+0.0;
				p11.x = p10.x+0.0;
				p11.y = p4.y+0.0;
				p12.x = p1.x;
				p12.y = p5.y;
				p13.x = p12.x;
				// p13 sits C above the bottom line, on the x of p1.
				p13.y = p9.y+fC;
				p14.x = pBasis.x;
				p14.y = p13.y;
				p15.x = pBasis.x;
				p15.y = p10.y+0.0;
				p16.x = pBasis.x;
				p16.y = p11.y+0.0;
				p17.x = p3.x;
				p17.y = pBasis.y-fK/2.0+fDsch/2.0;
				p18.x = p17.x+fSsch;
				p18.y = p17.y;
				p19.x = p18.x;
				p19.y = p18.y-fDsch;
				p20.x = p17.x;
				p20.y = p19.y;
				p21.x = p18.x;
				p21.y = pBasis.y-fK/2.0+fD3/2.0;
				// p22 to p25 outline the edge at x = G/2, with both of its corners cut off by
				// CutKorr.
				p22.x = pBasis.x+fG/2.0-CutKorr;
				p22.y = p21.y;
				p23.x = pBasis.x+fG/2;
				p23.y = p22.y-CutKorr;
				p24.x = p23.x;
				p24.y = pBasis.y-fK/2.0-fD3/2.0+CutKorr;
				p25.x = p22.x;
				p25.y = pBasis.y-fK/2.0-fD3/2.0;
				p26.x = p21.x;
				p26.y = p25.y;
				// Centre of the arc from p8 to p6 that is drawn further down; see h above.
				pM1.x = p6.x-fR2;
				pM1.y = p6.y;
				pL1.x = (p1.x+p2.x)/2.0;
				pL1.y = p1.y;
				// p50-p51 is the horizontal centre line at y = 0, reaching 20 past G/2 on each
				// side; p52-p53 is the vertical one, starting 20 above the top edge or, with a
				// cut, at the cut line, and ending 20 below the bottom.
				p50.x = pBasis.x-fG/2-20 ;
				p50.y = pBasis.y-fK/2.0;
				p51.x = pBasis.x+fG/2+20;
				p51.y = p50.y;
				p52.x = pBasis.x;
				if (fCutHeight == 0) {
					p52.y = p1.y + 20;
				} else {
					p52.y = p5.y;
				}
				p53.x = pBasis.x;
				p53.y = p9.y-20;
				// Rundungen erzeugen
				//
				//          1m    De5
				//          .     \
				//   2---------5 2_2\       R8,R9     R12         Nicht bemassbare
				//   |         |      .  \      15     14        Kanten
				//    \1_2      \2_1   \                 4
				//     \1_1      \1     . .............  \   11  \
				//      \            .     3 ------------6   7------8
				//       .                10            \       \                  
				//        -----1---------.              13-----12-----9---13m  13_2
				//                                                     \13_1     
				SetLayerColorLineTyp(LineTypes.FOR_PARTLINES);
				
				// The uncut view adds the upper contour: corners p1 and p2 are rounded with radius
				// Rx/2, and abrunden's last three outputs serve as the two ends and the centre of
				// each corner arc, so the straight segments are drawn only up to those ends.
				if (fCutHeight == 0) {
					calcUnit.calcUnit.abrunden(p10,p1,p2,p1,fRx/2,ref p1Dummy,ref p1_1,ref p1_2,ref p1m);
					calcUnit.calcUnit.abrunden(p1,p2,p3,p2,fRx/2,ref p1Dummy,ref p2_1,ref p2_2,ref p2m);
					
					AddMirrorXLine(p1_1,p10,pBasis.x);
					AddMirrorXLine(p1_2,p2_1,pBasis.x);
					AddMirrorXLine(p2_2,p3,pBasis.x);
					AddMirrorXArcCenter2Points(p1m,p1_2,p1_1,pBasis.x);
					AddMirrorXArcCenter2Points(p2m,p2_2,p2_1,pBasis.x);
					AddMirrorXLine(p3,p4,pBasis.x);
					AddMirrorXLine(p4,p5,pBasis.x);
					AddMirrorXLine(p10,p11,pBasis.x);
					AddMirrorXLine(p11,p12,pBasis.x);
					// p17 to p20 form a rectangle Ssch wide and Dsch high, standing on the line x
					// = H/2.
					AddMirrorXLine(p3,p17,pBasis.x);
					AddMirrorXLine(p17,p18,pBasis.x);
					AddMirrorXLine(p18,p19,pBasis.x);
					AddMirrorXLine(p19,p20,pBasis.x);
					AddMirrorXLine(p20,p4,pBasis.x);
					AddMirrorXLine(p10,p15,pBasis.x);
					AddMirrorXLine(p11,p16,pBasis.x);
					AddMirrorXLine(p21,p22,pBasis.x);
					AddMirrorXLine(p22,p23,pBasis.x);
					AddMirrorXLine(p23,p24,pBasis.x);
					AddMirrorXLine(p24,p25,pBasis.x);
					AddMirrorXLine(p25,p26,pBasis.x);
					AddMirrorXLine(p22,p25,pBasis.x);
				}
				// These parts are drawn in both modes; p7 is only a mark point, since the contour
				// runs from p6 over the R2 arc to p8.
				AddMirrorXLine(p5,p6,pBasis.x);
				AddMirrorXLine(p8,p9,pBasis.x);
				// Corner p13 is rounded with the full Rx, unlike the Rx/2 used at p1 and p2.
				calcUnit.calcUnit.abrunden(p12,p13,p14,p13,fRx,ref p1Dummy,ref p13_1,ref p13_2,ref p13m);
				
				AddMirrorXLine(p12,p13_1,pBasis.x);
				AddMirrorXLine(p13_2,p14,pBasis.x);
				AddMirrorXArcCenter2Points(p13m,p13_2,p13_1,pBasis.x);
				AddMirrorXArcCenter2Points(pM1,p8,p6,pBasis.x);
				SetLayerColorLineTyp(LineTypes.FOR_CENTERLINES);
				// The horizontal centre line is left out whenever a cut height is set.
				if (fCutHeight == 0) {
					AddLine(p50,p51);
				}
				AddLine(p52,p53);
				AddMarkPoint(pBasis0,p1,"p1");
				AddMarkPoint(pBasis0,p2,"p2");
				AddMarkPoint(pBasis0,p3,"p3");
				AddMarkPoint(pBasis0,p4,"p4");
				AddMarkPoint(pBasis0,p5,"p5");
				AddMarkPoint(pBasis0,p6,"p6");
				AddMarkPoint(pBasis0,p7,"p7");
				AddMarkPoint(pBasis0,p8,"p8");
				AddMarkPoint(pBasis0,p9,"p9");
				AddMarkPoint(pBasis0,p10,"p10");
				AddMarkPoint(pBasis0,p11,"p11");
				AddMarkPoint(pBasis0,p12,"p12");
				AddMarkPoint(pBasis0,p13,"p13");
				AddMarkPoint(pBasis0,p14,"p14");
				AddMarkPoint(pBasis0,p15,"p15");
				AddMarkPoint(pBasis0,p16,"p16");
				AddMarkPoint(pBasis0,p17,"p17");
				AddMarkPoint(pBasis0,p18,"p18");
				AddMarkPoint(pBasis0,p19,"p19");
				AddMarkPoint(pBasis0,p20,"p20");
				AddMarkPoint(pBasis0,p21,"p21");
				AddMarkPoint(pBasis0,p22,"p22");
				AddMarkPoint(pBasis0,p23,"p23");
				AddMarkPoint(pBasis0,p24,"p24");
				AddMarkPoint(pBasis0,p25,"p25");
				AddMarkPoint(pBasis0,p26,"p26");
				AddMarkPoint(pBasis0,p50,"p50");
				AddMarkPoint(pBasis0,p51,"p51");
				AddMarkPoint(pBasis0,p52,"p52");
				AddMarkPoint(pBasis0,p53,"p53");
				AddMarkPoint(pBasis0,pL1,"pL1");
				AddMarkPoint(pBasis0,pM1,"pM1");
				AddMarkPoint(pBasis0,p1Dummy,"pDummy");
				AddMarkPoint(pBasis0,p1_1,"p1_1");
				AddMarkPoint(pBasis0,p1_2,"p1_2");
				AddMarkPoint(pBasis0,p1m,"p1m");
				AddMarkPoint(pBasis0,p2_1,"p2_1");
				AddMarkPoint(pBasis0,p2_2,"p2_2");
				AddMarkPoint(pBasis0,p2m,"p2m");
				AddMarkPoint(pBasis0,p13_1,"p13_1");
				AddMarkPoint(pBasis0,p13_2,"p13_2");
				AddMarkPoint(pBasis0,p13m,"p13m");
			}
			else
			{
				// In any view other than Front, pM1 is the centre at (0, 0), and the test p57.y >
				// pBasis.y, i.e. Dsch > K, decides whether the Dsch circle or the K outline sets
				// the arc that meets R1.
				Point2D p20,p22,p23,p24,p25,p50,p51,p52,p53,p54,p55,p56,p57,p58;
				p20 = new Point2D();
				p22 = new Point2D();
				p23 = new Point2D();
				p24 = new Point2D();
				p25 = new Point2D();
				p50 = new Point2D();
				p51 = new Point2D();
				p52 = new Point2D();
				p53 = new Point2D();
				p54 = new Point2D();
				p55 = new Point2D();
				p56 = new Point2D();
				p57 = new Point2D();
				p58 = new Point2D();
				Point2D pM1 = new Point2D();
				Point2D pM2 = new Point2D();
				Point2D p1_3D = new Point2D();
				Point2D p2_3D = new Point2D();
				Point2D pDummy = new Point2D();
				Point2D p50_1 = new Point2D();
				Point2D p50_2 = new Point2D();
				Point2D p50m = new Point2D();
				Point2D p54_1 = new Point2D();
				Point2D p54_2 = new Point2D();
				Point2D p54m = new Point2D();
				Point2D p55_1 = new Point2D();
				Point2D p55_2 = new Point2D();
				Point2D p55m = new Point2D();

				// Mittelpunktdes Halbzeuges
				pM1.x = pBasis.x;
				pM1.y = pBasis.y-fK/2.0;
				p57.x = pM1.x;
				p57.y = pM1.y+fDsch/2.0;
				p58.x = p57.x;
				p58.y = p57.y-fDsch;

				// p50 lies at x = L/2, C above the bottom line y = -B; p51 starts on the axis and
				// is moved down to pM2.y later.
				p50.x = pBasis.x+fL/2;
				p50.y = pBasis.y-fK/2.0-fB+fC;
				p51.x = p50.x;
				p51.y = pBasis.y-fK/2.0;
				p52.x = pBasis.x;
				p52.y = pBasis.y-fK;
				// When Dsch > K, the p1_3D mark goes to the edge of the Dsch circle; otherwise it
				// goes to K/2 on the axis, and p53 is set only in this second case.
				if (p57.y>pBasis.y) {
					p20.x = pBasis.x+fDsch/2;
					p20.y = pM1.y;
					p1_3D.x = p20.x;
					p1_3D.y = p20.y;
				} else {
					p53.x = pBasis.x+fK/2;
					p53.y = p51.y;
					p1_3D.x = p53.x;
					p1_3D.y = p53.y;
				}
				p2_3D.x = p50.x;
				p2_3D.y = p50.y;
				p54.x = pBasis.x+fD/2;
				p54.y = p50.y;
				p55.x = p54.x;
				p55.y = p54.y-fC;
				p56.x = pBasis.x;
				p56.y = p55.y;
				// Centre lines reach 20 past K/2 sideways, 20 above K/2 and 20 below the bottom
				// line.
				p22.x = pBasis.x-fK/2-20;
				p22.y = pM1.y;
				p23.x = pBasis.x+fK/2+20;
				p23.y = pM1.y;
				p24.x = pBasis.x;
				p24.y = pBasis.y+20;
				p25.x = pBasis.x;
				p25.y = p56.y-20;

				SetLayerColorLineTyp(LineTypes.FOR_PARTLINES);
				// Rounds p50, p54 and p55 with radius Rx; the outputs serve as arc ends and
				// centres in the draw calls after the arc branch.
				calcUnit.calcUnit.abrunden(p54,p50,p51,p50,fRx,ref pDummy,ref p50_1,ref p50_2,ref p50m);
				calcUnit.calcUnit.abrunden(p50,p54,p55,p54,fRx,ref pDummy,ref p54_1,ref p54_2,ref p54m);
				calcUnit.calcUnit.abrunden(p54,p55,p56,p55,fRx,ref pDummy,ref p55_1,ref p55_2,ref p55m);
				if (p57.y>pBasis.y) {
					AddMirrorXArcCenter2Points(pM1,p58,p57,pBasis.x);
					pM2.x = p50.x + fR1;
					pM2.y = 0.0;
					// pM2 is preset to (L/2 + R1, 0) and returned together with the angles; only
					// dBeta is used afterwards.
					calcUnit.calcUnit.GetKreisMittelpktUndWinkel(pM1,fDsch/2,fR1,ref pM2,ref dAlpha,ref dBeta);
					// A centre returned above the axis is mirrored below pM1, and dBeta becomes 2π
					// - dBeta to match, e.g. y = 3 becomes -3 with pM1 at 0, so pM2 never ends
					// above pM1.
					if (pM2.y > pM1.y) {
						pM2.y = pM1.y - (pM2.y- pM1.y);
						dBeta = 2*Math.PI - dBeta;
					}
					// p51 drops to the arc centre, so the line from the p50 fillet ends level with
					// it; the R1 arc then runs from dBeta to π.
					p51.y = pM2.y;
					AddMirrorXArc(pM2,fR1,dBeta,Math.PI,pBasis.x);

				} else {
					// When Dsch ≤ K, the half circle of radius K/2 from p52 at -K/2 to pBasis at
					// K/2 replaces the Dsch arc, and the same R1 centre search uses K/2.
					AddMirrorXArcCenter2Points(pM1,p52,pBasis,pBasis.x);
					pM2.x = p50.x + fR1;
					pM2.y = 0.0;
					calcUnit.calcUnit.GetKreisMittelpktUndWinkel(pM1,fK/2,fR1,ref pM2,ref dAlpha,ref dBeta);
					if (pM2.y > pM1.y) {
						pM2.y = pM1.y - (pM2.y- pM1.y);
						dBeta = 2*Math.PI - dBeta;
					}
					p51.y = pM2.y;
					AddMirrorXArc(pM2,fR1,dBeta,Math.PI,pBasis.x);
				}
				AddMirrorXLine(p50_2,p51,pBasis.x);
				AddMirrorXLine(p54_1,p50_1,pBasis.x);
				AddMirrorXArcCenter2Points(p50m,p50_2,p50_1,pBasis.x);		
				AddMirrorXLine(p54_2,p55_1,pBasis.x);
				AddMirrorXArcCenter2Points(p54m,p54_2,p54_1,pBasis.x);		
				AddMirrorXLine(p55_2,p56,pBasis.x);
				AddMirrorXArcCenter2Points(p55m,p55_2,p55_1,pBasis.x);		
				// Three full circles are drawn: D3, D3 reduced by CutKorr on each side, and Dsch.
				AddCircle(pM1,fD3/2);
				AddCircle(pM1,(fD3-2*CutKorr)/2);
				AddCircle(pM1,fDsch/2);
				SetLayerColorLineTyp(LineTypes.FOR_CENTERLINES);
				AddLine(p22,p23);
				AddLine(p24,p25);
				// The centre-line ends p22 to p25 are marked under the names p20 to p23.
				AddMarkPoint(pBasis0,p22,"p20");
				AddMarkPoint(pBasis0,p23,"p21");
				AddMarkPoint(pBasis0,p24,"p22");
				AddMarkPoint(pBasis0,p25,"p23");
				AddMarkPoint(pBasis0,p50,"p50");
				AddMarkPoint(pBasis0,p51,"p51");
				AddMarkPoint(pBasis0,p52,"p52");
				AddMarkPoint(pBasis0,p53,"p53");
				AddMarkPoint(pBasis0,p54,"p54");
				AddMarkPoint(pBasis0,p55,"p55");
				AddMarkPoint(pBasis0,p56,"p56");
				AddMarkPoint(pBasis0,p57,"p57");
				AddMarkPoint(pBasis0,p58,"p58");
				AddMarkPoint(pBasis0,pM1,"pM1");
				AddMarkPoint(pBasis0,p1_3D,"p1_3D");
				AddMarkPoint(pBasis0,p2_3D,"p2_3D");
				AddMarkPoint(pBasis0,pDummy,"pDummy");
				AddMarkPoint(pBasis0,p50_1,"p50_1");
				AddMarkPoint(pBasis0,p50_2,"p50_2");
				AddMarkPoint(pBasis0,p50m,"p50m");
				AddMarkPoint(pBasis0,p54_1,"p54_1");
				AddMarkPoint(pBasis0,p54_2,"p54_2");
				AddMarkPoint(pBasis0,p54m,"p54m");
				AddMarkPoint(pBasis0,p55_1,"p55_1");
				AddMarkPoint(pBasis0,p55_2,"p55_2");
				AddMarkPoint(pBasis0,p55m,"p55m");
				AddMarkPoint(pBasis0,pM2,"pM2");
			}
		}
		/// <summary>
		/// Hides the base Creator; it answers whether a type number starts with "61", e.g. "612"
		/// matches but "161" does not, and a null number throws from StartsWith.
		/// </summary>
		public new class Creator : PartCreatorBase , IPartCreatorFromType
		{
			public override bool IsResponsibleFor(string PartNo)
			{
				return PartNo.StartsWith("61");
			}

			public IPart Create(IPartFactory PartFactory, ICreateParameter Parameter)
			{
				// Returns null for type numbers it does not handle, so callers must check the
				// result.
				if (IsResponsibleFor(Parameter.TypeNo))
					return new TTyp61(PartFactory, Parameter);
				return null;

			}
		}
	}
}
