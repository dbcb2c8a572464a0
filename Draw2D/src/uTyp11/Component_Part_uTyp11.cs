/*
 * Builds a 2D drawing of the part from its named dimensions. MapDimsToProperties copies entries of
 * Dims into fields, and GenerateElements turns those fields into mirrored lines, arcs, circles,
 * sub-parts from fPartFactory and labelled mark points, for either the front view or the other
 * view. fE and fBlockPos are kept in step as fE = fE_Block0 + fBlockPos. BlockPos and E_Dyn each
 * set one of the pair, derive the other and redraw. Most of the extra geometry and mark points
 * appear only when fPartOf starts with "11", and in the shown code instances come only through the
 * nested Creator, because the constructor is private.
 */
using System;
using Interface2D;
using Draw2D;
using uPartInterfaces;
using uTyp63;
using uTypes;
using calcUnit;
using uIntTyp63;
using uIntTyp11;
using uPart;
namespace uTyp11 {
	public class TTyp11 : uPart.TPart, Draw2D.IDraw, uPartInterfaces.IPart, IDebug, ITyp11, uPartInterfaces.IPart_Dyn_E_Dim_BlockPos, uPartInterfaces.IPart_Dyn_E_Dim {
 
		/// <summary>
		/// Set in MapDimsToProperties to the parent's number when fParent is non-empty, otherwise
		/// to this part's own type number; every StartsWith("11") check in GenerateElements tests
		/// this value.
		/// </summary>
		protected string fPartOf;

		/// <summary>
		/// Each double below is loaded from the Dims entry with the same letters after the f
		/// prefix, and is exposed read-only by the matching property.
		/// </summary>
		protected double fA;
		protected double fB;
		protected double fC;
		protected double fD;
		protected double fD2;
		protected double fH;
		protected double fL;
		protected double fO;
		protected double fP;
		protected double fX;
		protected double fN;
		protected double fU;
		protected double fU1;
		protected double fM1;
		protected double fR1;
		protected double fF;
		protected double fT1;
		protected double fG;
		protected double fV;
		protected double fW;
		protected double fT;
		protected double fW1;
		protected double fY;
		protected double fDl;
		protected double fDl1;
		protected double fH1;
		protected double fH2;
		protected double fM;
		protected double fL1;
		protected double fZ;
		protected double fZ2;
	  
		/// <summary>
		/// Private, so within this code the only way to build an instance is Creator.Create, which
		/// first checks the type number.
		/// </summary>
		private TTyp11(Draw2D.IPartFactory PartFactory, Draw2D.ICreateParameter Parameter) : base(PartFactory, Parameter) {
		}
		protected override void MapDimsToProperties() {
			fTypeNo = Dims["Typ"].AsString;
			fgeo_typ = Dims["type"].AsString;
			// An empty or null fParent falls back to fTypeNo, so a stand-alone part still gets a
			// usable fPartOf.
			if (string.IsNullOrEmpty(fParent)) { fPartOf = fTypeNo; } else { fPartOf = fParent; }
		
			// fE_Block0 must be read before InternalSetBlockPos runs, because that call computes
			// fE = fE_Block0 + Parameter1; in the other order fE would be built from the previous
			// base value.
			fE_Block0 = this.Dims['E'].AsFloat;

      InternalSetBlockPos(base.Parameter1);
      
			fA = this.Dims['A'].AsFloat;
			fB = this.Dims['B'].AsFloat;
			fC = this.Dims['C'].AsFloat;

			fD = this.Dims['D'].AsFloat;
			fD2 = this.Dims["D2"].AsFloat;
			fH = this.Dims['H'].AsFloat;
			fL = this.Dims['L'].AsFloat;
			fO = this.Dims['O'].AsFloat;
			fP = this.Dims['P'].AsFloat;
			fX = this.Dims['X'].AsFloat;
			fN = this.Dims['N'].AsFloat;
			fU = this.Dims['U'].AsFloat;
			fU1 = this.Dims["U1"].AsFloat;
			fM1 = this.Dims["M1"].AsFloat;
			fR1 = this.Dims["R1"].AsFloat;
			fF = this.Dims['F'].AsFloat;
			fT1 = this.Dims["T1"].AsFloat;

			fG = this.Dims['G'].AsFloat;
			fV = this.Dims['V'].AsFloat;
			fW = this.Dims['W'].AsFloat;
			fT = this.Dims['T'].AsFloat;
			fW1 = this.Dims["W1"].AsFloat;
			fY = this.Dims['Y'].AsFloat;
			fDl = this.Dims["Dl"].AsFloat;
			fDl1 = this.Dims["Dl1"].AsFloat;
			fH1 = this.Dims["H1"].AsFloat;
			fH2 = this.Dims["H2"].AsFloat;
			fM = this.Dims['M'].AsFloat;
			fL1 = this.Dims["L1"].AsFloat;
			fZ = this.Dims['Z'].AsFloat;
			fZ2 = this.Dims["Z2"].AsFloat;
		}

		/// <summary>
		/// Computes the points for the active view, then emits geometry. Nearly every outline call
		/// mirrors about x = p0.x = 0, so the points only describe the right half. Sub-parts are
		/// built before the view branch because the outline and the centre lines depend on their E
		/// and M.
		/// </summary>
		protected override void GenerateElements() {
			base.GenerateElements();
			Point2D p0 = new Point2D();
			Point2D pz = new Point2D();
			double fn;
			double f;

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

			Point2D p30 = new Point2D();
			Point2D p31 = new Point2D();
			Point2D p32 = new Point2D();
			Point2D p33 = new Point2D();
			Point2D p34 = new Point2D();
			Point2D p35 = new Point2D();
			Point2D p36 = new Point2D();
			Point2D p37 = new Point2D();

			Point2D p41 = new Point2D();
			Point2D p42 = new Point2D();
			Point2D p43 = new Point2D();
			Point2D p44 = new Point2D();

			Point2D pRad = new Point2D();

			Point2D p51 = new Point2D();
			Point2D p52 = new Point2D();
			Point2D p53 = new Point2D();
			Point2D p54 = new Point2D();
			Point2D p55 = new Point2D();
			Point2D p56 = new Point2D();
			Point2D p57 = new Point2D();
			Point2D p58 = new Point2D();
			Point2D p59 = new Point2D();
			Point2D p60 = new Point2D();
			Point2D p61 = new Point2D();
			Point2D p62 = new Point2D();
			Point2D p63 = new Point2D();
			Point2D p64 = new Point2D();
			Point2D p65 = new Point2D();
			Point2D p66 = new Point2D();
			Point2D p67 = new Point2D();
			Point2D p68 = new Point2D();
			Point2D p69 = new Point2D();
			Point2D p70 = new Point2D();
			Point2D p71 = new Point2D();
			Point2D p76 = new Point2D();
			Point2D p77 = new Point2D();
			Point2D p78 = new Point2D();
			Point2D p79 = new Point2D();
			Point2D p80 = new Point2D();
			Point2D p81 = new Point2D();
			Point2D p82 = new Point2D();
			Point2D p83 = new Point2D();
			Point2D p84 = new Point2D();
			Point2D p84b = new Point2D();

			// Height of the sloped edge near p7/p8 and p61/p62. For example, fDl = 20 gives f = 4.
			f = 0.2*fDl;

			Point2D p71b = new Point2D();
			p71b.x = 0.0;
			p71b.y = 0.0;
			ITyp63 tmpNut;
			// Created even when it is not added to fElements, since tmpNut.E and tmpNut.M are read
			// later for p20, p70 and pMxE.
			tmpNut = (ITyp63) fPartFactory.CreateNutByOD(fD2, p71b);      
			if (fPartOf.StartsWith("11")) {
				p71b.x = 0.0;
				// Places it below two fX gaps and the current fE, then raises it by its own M. For
				// example, fX = 10, fE = 50 and M = 8 give y = -62. Because fE includes fBlockPos,
				// it moves with BlockPos.
				p71b.y = -fX - fE - fX + tmpNut.M;
				tmpNut.Position = p71b;
				fElements.Add((Draw2D.IDraw) tmpNut);
				AddMarkPoint(p71b, p71b, "pEinTyp63");
			}
			if (viewMode == Views.Front) {
				p0.x = 0.0;
				p0.y = 0.0;
				p1.x = p0.x + fD2;
				p1.y = p0.y;
				p2.x = p0.x + fA/2.0;
				p2.y = p0.y - fO;
				p3.x = p2.x;
				p3.y = p2.y - fP;
				p4.x = p0.x + fL/2.0;
				p4.y = p0.y - fH;
				p5.x = p0.x;
				p5.y = p4.y;
				p6.x = p5.x + fDl/2.0;
				p6.y = p5.y;
				p7.x = p6.x;
				p7.y = p6.y - fF + f;
				// p8.y - p7.y is always -f, so p8.x = p7.x - f * Tan360(30). The sloped edge
				// therefore rises f over that horizontal step.
				fn = 30.0;
				p8.y = p5.y - fF;
				p8.x = p7.x + (p8.y - p7.y)*calcUnit.calcUnit.Tan360(fn);
				p9.x = p5.x;
				p9.y = p8.y;
				p10.x = p9.x + fC/2.0;
				p10.y = p9.y;
				p11.x = p10.x;
				p11.y = p10.y - fT1;
				p12.x = p0.x;
				p12.y = p11.y;
				p13.x = p12.x + fDl1/2.0;
				p13.y = p12.y;
				p14.x = p13.x;
				// Subtracting fBlockPos lengthens this lower section downward as BlockPos grows.
				p14.y = p13.y - fH1 - fH2 - fBlockPos;
				p15.x = p12.x;
				p15.y = p14.y;
				// p16/p17 and p18/p19 outline a slot of width fW1 and total height fW. p16 lies
				// level with p63 and fW1/2 to its right, and p18 lies fW1/2 straight above p63, so
				// the arc through them has radius fW1/2.
				p16.x = p0.x + fW1/2.0;
				p16.y = p0.y - fH + fV + fW - fW1/2.0;
				p17.x = p16.x;
				p17.y = p16.y - fW + fW1;
				p18.x = p0.x;
				p18.y = p0.y - fH + fV + fW;
				p19.x = p18.x;
				p19.y = p18.y - fW;
				p63.x = p0.x;
				p63.y = p18.y - fW1/2.0;
				p64.x = p0.x;
				p64.y = p19.y + fW1/2.0;
				p65.x = p0.x;
				p65.y = p63.y - fBlockPos;
				// Half of the mean of tmpNut.E and fD2. For example, E = 20 and fD2 = 12 give x =
				// 8.
				p20.x = p0.x + (tmpNut.E + fD2)/2.0/2.0;
				p20.y = p15.y;
				p21.x = p20.x;
				p21.y = p71b.y;
				p22.x = p0.x + fW1/2.0 + fW1;
				p22.y = p0.y - fH + fU - fU1 + fN;
				p23.x = p22.x + fW1;
				p23.y = p22.y;
				p24.x = p23.x;
				p24.y = p0.y + - fH + fU - fU1;
				p25.x = p22.x;
				p25.y = p24.y;
				// p30 and p32 are fM apart and centred at x = -fZ/2. The mirror adds the twin pair
				// at +fZ/2.
				p30.x = p9.x - fZ/2.0 - fM/2.0;
				p30.y = p9.y;
				p31.x = p30.x;
				p31.y = p5.y;
				p32.x = p30.x + fM;
				p32.y = p30.y;
				p33.x = p32.x;
				p33.y = p31.y;
				// An 80 by 60 rectangle whose left edge sits 40 left of the midpoint between p23.x
				// and p2.x. Its top is one sixth of the p23 to p24 height below p23.
				p41.x = (p23.x + p2.x)/2.0 - 40;
				p41.y = p23.y - (p23.y - p24.y)/6.0;
				// Caps the rectangle top at p0.y - 1.5*fO. For example, fO = 10 means p41.y is
				// never above -15.
				if (p41.y > (p0.y - 1.50*fO)) {
					p41.y = p0.y - 1.50*fO;
				}
				p42.x = p41.x + 80;
				p42.y = p41.y;
				p43.x = p42.x;
				p43.y = p42.y - 60;
				p44.x = p41.x;
				p44.y = p43.y;
				SetLayerColorLineTyp(LineTypes.FOR_PARTLINES);
				// Each AddMirrorXLine call draws the segment and its reflection about x = p0.x.
				AddMirrorXLine(p0, p1, p0.x);
				AddMirrorXLine(p1, p2, p0.x);
				AddMirrorXLine(p2, p3, p0.x);
				AddMirrorXLine(p3, p4, p0.x);
				AddMirrorXLine(p4, p5, p0.x);
				AddMirrorXLine(p9, p10, p0.x);
				AddMirrorXLine(p10, p11, p0.x);
				AddMirrorXLine(p11, p12, p0.x);
				AddMirrorXLine(p6, p7, p0.x);
				AddMirrorXLine(p7, p8, p0.x);
				AddMirrorXLine(p30, p31, p0.x);
				AddMirrorXLine(p32, p33, p0.x);
				pz.x = p30.x + fM/2.0;
				pz.y = p12.y;
				// pz.x works out to -fZ/2 and then +fZ/2, matching the two mirrored p30..p33
				// pairs. Both sub-parts are added whatever fPartOf holds.
				fElements.Add((Draw2D.IDraw) fPartFactory.CreateNutByOD(fM, pz));
				AddMarkPoint(pz, pz, "pTyp63nm");
				pz.x = pz.x + fZ;
				fElements.Add((Draw2D.IDraw) fPartFactory.CreateNutByOD(fM, pz));
				AddMarkPoint(pz, pz, "pTyp63nm");
				SetLayerColorLineTyp(LineTypes.FOR_PARTLINES);
				AddMirrorXLine(p16, p17, p0.x);
				// Both arcs have radius fW1/2. The first runs from angle 0 (p16) to π/2 (p18)
				// around p63, and the second from -π/2 (p19) to 0 (p17) around p64.
				AddMirrorXArc(p63, System.Math.Sqrt(System.Math.Pow((p16.x - p63.x), 2) + System.Math.Pow((p16.y - p63.y), 2)), System.Math.Atan2((p16.y - p63.y), (p16.x - p63.x)), System.Math.Atan2((p18.y - p63.y), (p18.x - p63.x)) , p0.x);
				AddMirrorXArc(p64, System.Math.Sqrt(System.Math.Pow((p19.y - p64.y), 2) + System.Math.Pow((p19.x - p64.x), 2)), System.Math.Atan2((p19.y - p64.y), (p19.x - p64.x)), System.Math.Atan2((p17.y - p64.y), (p17.x - p64.x)) , p0.x);

				if (fPartOf.StartsWith("11")) {
					// Replaces the sharp corner at p14 with a radius fR1. The two lines stop fR1
					// short of p14, and the arc centred at p14 offset by (-fR1, +fR1) joins them.
					Point2D tmpp = new Point2D(p14.x, p14.y + fR1);
					AddMirrorXLine(p13, tmpp, p0.x);
					Point2D tmpp1 = new Point2D(p14.x - fR1, p14.y);
					AddMirrorXLine(tmpp1, p15, p0.x);
					Point2D tmpp2 = new Point2D(p14.x - fR1, p14.y + fR1);
					AddMirrorXArc(tmpp2, fR1, calcUnit.calcUnit.Rad(270), 0.0, p0.x);
					AddMirrorXLine(p20, p21, p0.x);
				}
				// Uses p65, which is p63 moved down by fBlockPos, so this circle follows BlockPos
				// while the slot stays put.
				AddCircle(p65, fW1/2.0);
				AddMirrorXLine(p22, p23, p0.x);
				AddMirrorXLine(p23, p24, p0.x);
				AddMirrorXLine(p24, p25, p0.x);
				AddMirrorXLine(p25, p22, p0.x);
				// Plain AddLine, so this rectangle appears once and is not mirrored.
				AddLine(p41, p42);
				AddLine(p42, p43);
				AddLine(p43, p44);
				AddLine(p44, p41);
				if (fPartOf.StartsWith("11")) {
					// p84 is the first argument of every AddMarkPoint that follows, and it is only
					// assigned inside these "11" branches.
					p84.x = p0.x - fA/4.0;
					p84.y = p0.y - fE/2.0;
					AddMarkPoint(p84, p0, "pBasis");
					AddMarkPoint(p84, p1, "p1");
					AddMarkPoint(p84, p2, "p2");
					AddMarkPoint(p84, p3, "p3");
					AddMarkPoint(p84, p4, "p4");
					AddMarkPoint(p84, p5, "p5");
					AddMarkPoint(p84, p6, "p6");
					AddMarkPoint(p84, p7, "p7");
					AddMarkPoint(p84, p8, "p8");
					AddMarkPoint(p84, p9, "p9");
					AddMarkPoint(p84, p10, "p10");
					AddMarkPoint(p84, p11, "p11");
					AddMarkPoint(p84, p12, "p12");
					AddMarkPoint(p84, p13, "p13");
					AddMarkPoint(p84, p14, "p14");
					AddMarkPoint(p84, p15, "p15");
					AddMarkPoint(p84, p16, "p16");
					AddMarkPoint(p84, p17, "p17");
					AddMarkPoint(p84, p18, "p18");
					AddMarkPoint(p84, p19, "p19");
					AddMarkPoint(p84, p20, "p20");
					AddMarkPoint(p84, p21, "p21");
					AddMarkPoint(p84, p22, "p22");
					AddMarkPoint(p84, p23, "p23");
					AddMarkPoint(p84, p24, "p24");
					AddMarkPoint(p84, p25, "p25");
					AddMarkPoint(p84, p30, "p30");
					AddMarkPoint(p84, p31, "p31");
					AddMarkPoint(p84, p32, "p32");
					AddMarkPoint(p84, p33, "p33");
					AddMarkPoint(p84, p41, "p41");
					AddMarkPoint(p84, p42, "p42");
					AddMarkPoint(p84, p43, "p43");
					AddMarkPoint(p84, p44, "p44");
					AddMarkPoint(p84, p63, "m1");
					AddMarkPoint(p84, p64, "m2");
					AddMarkPoint(p84, p65, "mx");
				}
			} else {
				// Second view. The outline uses the half width fD/2 instead of the front-view
				// points p1 to p4, and its sub-parts at ±fZ/2 are not created here.
				p0.x = 0.0;
				p0.y = 0.0;
				p51.x = p0.x + fD/2.0;
				p51.y = p0.y;
				p52.x = p51.x;
				p52.y = p51.y - fO;
				p53.x = p51.x;
				p53.y = p52.y - fP;
				p54.x = p51.x;
				p54.y = p0.y - fH + fM1;
				p55.x = p51.x;
				p55.y = p0.y - fH;
				p56.x = p0.x;
				p56.y = p55.y;
				p57.x = p0.x;
				p57.y = p54.y;
				p58.x = p0.x;
				p58.y = p53.y;
				p59.x = p0.x;
				p59.y = p52.y;
				p60.x = p0.x + fDl/2.0;
				p60.y = p56.y;
				p61.x = p60.x;
				p61.y = p60.y - fF + f;
				fn = 30.0;
				p62.y = p56.y - fF;
				// Same slope construction as p8, with p62.y - p61.y = -f.
				p62.x = p61.x + (p62.y - p61.y)*calcUnit.calcUnit.Tan360(fn);
				p63.x = p0.x;
				p63.y = p56.y - fF;
				p64.x = p63.x + fG/2.0;
				p64.y = p63.y;
				p65.x = p64.x;
				p65.y = p64.y - fT1;
				p66.x = p0.x;
				p66.y = p65.y;
				p67.x = p66.x + fDl1/2.0;
				p67.y = p66.y;
				p68.x = p67.x;
				// Like p14 in the front view, the lower section is extended downward by fBlockPos.
				p68.y = p67.y - fH1 - fH2 - fBlockPos;
				p69.x = p66.x;
				p69.y = p68.y;
				p70.x = p0.x + (tmpNut.E + fD2)/2.0/2.0;
				p70.y = p69.y;
				p71.x = p70.x;
				p71.y = p71b.y;
				p76.x = p0.x + fD/2.0;
				p76.y = p0.y - fH + fU - fU1 + fN;
				p77.x = p76.x + fT;
				p77.y = p76.y;
				p78.x = p77.x;
				p78.y = p77.y - fN;
				p79.x = p76.x;
				p79.y = p78.y;
				p80.x = p77.x;
				// p80 to p83 form a step fW1 high that moves down with fBlockPos and spans from
				// p77.x out to fB/2.
				p80.y = p0.y - fH + fV + fW - fBlockPos;
				p81.x = p0.x + fB/2.0;
				p81.y = p80.y;
				p82.x = p81.x;
				p82.y = p81.y - fW1;
				p83.x = p80.x;
				p83.y = p82.y;
				// With "11", the outer edge from p51 continues fY below the bottom p55. Otherwise
				// it stops at p55.
				if (fPartOf.StartsWith("11")) {
					p84b.x = p55.x;
					p84b.y = p55.y - fY;
				}else {
					p84b.x = p55.x;
					p84b.y = p55.y;
				}
				// Not mirrored. The pair sits fM apart, centred at x = -fZ2, on the left side
				// only.
				p30.x = p63.x - fZ2 - fM/2.0;
				p30.y = p63.y;
				p31.x = p30.x;
				p31.y = p56.y;
				p32.x = p30.x + fM;
				p32.y = p30.y;
				p33.x = p32.x;
				p33.y = p31.y;
				// p34 to p37 outline three sides of an fM-wide, fM1/2-tall box resting at p57.y.
				// It is drawn whatever fPartOf holds.
				p34.x = p31.x;
				p34.y = p57.y;
				p35.x = p34.x;
				p35.y = p34.y + fM1/2.0;
				p36.x = p33.x;
				p36.y = p35.y;
				p37.x = p36.x;
				p37.y = p34.y;			  
				SetLayerColorLineTyp(LineTypes.FOR_PARTLINES);
				AddMirrorXLine(p0, p51, p0.x);
				AddMirrorXLine(p51, p84b, p0.x);
				AddMirrorXLine(p55, p56, p0.x);
				AddMirrorXLine(p52, p59, p0.x);
				AddMirrorXLine(p53, p58, p0.x);
				AddMirrorXLine(p54, p57, p0.x);
				AddMirrorXLine(p76, p77, p0.x);
				AddMirrorXLine(p77, p78, p0.x);
				AddMirrorXLine(p78, p79, p0.x);
				AddMirrorXLine(p80, p81, p0.x);
				AddMirrorXLine(p81, p82, p0.x);
				AddMirrorXLine(p82, p83, p0.x);
				AddLine(p34, p35);
				AddLine(p35, p36);
				AddLine(p36, p37);
				// In this view the vertical pair, the sloped edge, the p63 to p71 profile and its
				// fR1 corner are drawn only for "11" parts.
				if (fPartOf.StartsWith("11")) {
					AddLine(p30, p31);
					AddLine(p32, p33);
								
					// Only marks the positions at x = -fZ2. No sub-part is created here.
					pz.x = p30.x + fM/2.0;
					pz.y = p66.y;
					AddMarkPoint(pz, pz, "pTyp63nm");
					pz.y = p31.y;
					AddMarkPoint(pz, pz, "pTyp63nm");
					SetLayerColorLineTyp(LineTypes.FOR_PARTLINES);
					AddMirrorXLine(p60, p61, p0.x);
					AddMirrorXLine(p61, p62, p0.x);

								
					AddMirrorXLine(p63, p64, p0.x);
					AddMirrorXLine(p64, p65, p0.x);
					AddMirrorXLine(p65, p66, p0.x);
					pRad.x = p68.x;
					pRad.y = p68.y + fR1;
					AddMirrorXLine(p67, pRad, p0.x);
					pRad.x = p68.x - fR1;
					pRad.y = p68.y;
					AddMirrorXLine(pRad, p69, p0.x);
					pRad.x = p68.x - fR1;
					pRad.y = p68.y + fR1;
					AddMirrorXArc(pRad, fR1, calcUnit.calcUnit.Rad(270), 0.0, p0.x);
					AddMirrorXLine(p70, p71, p0.x);
				}
				if (fPartOf.StartsWith("11")) {
					p84.x = p0.x;
					p84.y = p0.y - fE/2.0;
					AddMarkPoint(p84, p51, "p51");
					AddMarkPoint(p84, p52, "p52");
					AddMarkPoint(p84, p53, "p53");
					AddMarkPoint(p84, p54, "p54");
					AddMarkPoint(p84, p55, "p55");
					AddMarkPoint(p84, p56, "p56");
					AddMarkPoint(p84, p57, "p57");
					AddMarkPoint(p84, p58, "p58");
					AddMarkPoint(p84, p59, "p59");
					AddMarkPoint(p84, p60, "p60");
					AddMarkPoint(p84, p61, "p61");
					AddMarkPoint(p84, p62, "p62");
					AddMarkPoint(p84, p63, "p63");
					AddMarkPoint(p84, p64, "p64");
					AddMarkPoint(p84, p65, "p65");
					AddMarkPoint(p84, p66, "p66");
					AddMarkPoint(p84, p67, "p67");
					AddMarkPoint(p84, p68, "p68");
					AddMarkPoint(p84, p69, "p69");
					AddMarkPoint(p84, p70, "p70");
					AddMarkPoint(p84, p71, "p71");
					AddMarkPoint(p84, p76, "p76");
					AddMarkPoint(p84, p77, "p77");
					AddMarkPoint(p84, p78, "p78");
					AddMarkPoint(p84, p79, "p79");
					AddMarkPoint(p84, p80, "p80");
					AddMarkPoint(p84, p81, "p81");
					AddMarkPoint(p84, p82, "p82");
					AddMarkPoint(p84, p83, "p83");
					AddMarkPoint(p84, p84b, "p84");
					AddMarkPoint(p84, p30, "p30");
					AddMarkPoint(p84, p31, "p31");
					AddMarkPoint(p84, p32, "p32");
					AddMarkPoint(p84, p33, "p33");
					AddMarkPoint(p84, p34, "p34");
					AddMarkPoint(p84, p35, "p35");
					AddMarkPoint(p84, p36, "p36");
					AddMarkPoint(p84, p37, "p37");		  
				}
			}
			// Centre-line points shared by both views. The vertical line runs from 20 above p0
			// down past the tmpNut position, and the two short horizontal lines sit at -fX and
			// -fX-fE.
			Point2D pMxL = new Point2D();
			Point2D pMxE = new Point2D();
			Point2D pMyT = new Point2D();
			Point2D pMyB = new Point2D();
			Point2D pMzH = new Point2D();
			Point2D pMzF = new Point2D();
			pMxL.x = p0.x;
			pMxL.y = p0.y + 20.0;
			pMxE.x = p0.x;
			// For example, fX = 10, fE = 50 and M = 8 end the line at -118.
			pMxE.y = p0.y - fX - fE - fX - 20.0 - tmpNut.M;
			pMyT.x = p0.x - 20.0;
			pMyT.y = p0.y - fX;
			pMyB.x = p0.x + 20.0;
			pMyB.y = pMyT.y;
			pMzH.x = pMyT.x;
			pMzH.y = p0.y - fX - fE;
			pMzF.x = pMyB.x;
			pMzF.y = pMzH.y;
						
			// p84 is always assigned here, because both views set it under the same "11"
			// condition.
			if (fPartOf.StartsWith("11")) {
				SetLayerColorLineTyp(LineTypes.FOR_CENTERLINES);
		 
				AddLine(pMxL, pMxE);
				AddLine(pMyT, pMyB);
				AddLine(pMzH, pMzF);
						
				AddMarkPoint(p84, pMxL, "p90");
				AddMarkPoint(p84, pMxE, "p91");
				AddMarkPoint(p84, pMyT, "p92");
				AddMarkPoint(p84, pMyB, "p93");
				AddMarkPoint(p84, pMzH, "p94");
				AddMarkPoint(p84, pMzF, "p95");
						
			}

		}

		protected string Getgeo_typ() {
			return fgeo_typ;
		}
		protected string GetPartOf() {
			return fPartOf;
		}
	  
		public double A {
			get { return fA; }
		}
		public double B {
			get { return fB; }
		}
		public double C {
			get { return fC; }
		}
		public double D {
			get { return fD; }
		}
		public double D2 {
			get{ return fD2; }
		}
		public double H {
			get { return fH; }
		}
		public double L {
			get { return fL; }
		}
		public double O {
			get { return fO; }
		}
		public double P {
			get { return fP; }
		}
		public double X {
			get { return fX; }
		}
		public double N {
			get { return fN; }
		}
		public double U {
			get { return fU; }
		}
		public double U1{
			get{ return fU1; }
		}
		public double M1{
			get{ return fM1; }
		}
		public double R1{
			get{ return fR1; }
		}
		public double F {
			get { return fF; }
		}
		public double T1{
			get{ return fT1; }
		}
		public double G {
			get { return fG; }
		}
		public double V {
			get { return fV; }
		}
		public double W {
			get { return fW; }
		}
		public double T {
			get { return fT; }
		}
		public double W1{
			get{ return fW1; }
		}
		public double Y {
			get { return fY; }
		}
		public double Dl {
			get { return fDl; }
		}
		public double Dl1{
			get{ return fDl1; }
		}
		public double H1{
			get{ return fH1; }
		}
		public double H2{
			get{ return fH2; }
		}
		public double M{
			get{ return fM; }
		}
		public double L1{
			get{ return fL1; }
		}
		public double Z {
			get { return fZ; }
		}
		public double Z2{
			get{ return fZ2; }
		}
		#region ITyp11 Members


		public string geo_typ {
			get { return fgeo_typ; }
		}

		public string PartOf {
			get { return fPartOf; }
		}
    
		protected double fBlockPos;
    /// <summary>
    /// Setting it also shifts fE through InternalSetBlockPos, then redraws. For example, fE_Block0
    /// = 50 and BlockPos = 5 give fE = 55.
    /// </summary>
    public double BlockPos
    {
      get
      {
        return fBlockPos;
      }
      set
      {
        InternalSetBlockPos(value);
        GenerateElements();
      }
    }


    /// <summary>
    /// Keeps fE = fE_Block0 + v. Any code that changes fE_Block0 later must call this again.
    /// </summary>
    protected void InternalSetBlockPos(double v)
    {
      fBlockPos = v;
      fE = fE_Block0+v;
    }

    protected double fE_Block0;

    /// <summary>
    /// The setter moves fE and back-derives fBlockPos before redrawing. For example, fE_Block0 = 50
    /// and E_Dyn = 65 give BlockPos = 15.
    /// </summary>
    public double E_Dyn
    {
      get
      {
        return E;
      }
      set
      {
        InternalSetE(value);
        GenerateElements();
      }
    }
    
    /// <summary>
    /// Inverse of InternalSetBlockPos, so either setter leaves fE - fE_Block0 equal to fBlockPos.
    /// </summary>
    protected void InternalSetE(double v)
    {
      fE = v;
      fBlockPos = fE - fE_Block0;
    }

		#endregion

    #region Creator
    /// <summary>
    /// Claims any type number starting with "11"; a null PartNo throws from StartsWith.
    /// </summary>
    public class Creator : PartCreatorBase, IPartCreatorFromType, IPartCreator
    {
      public Creator() : base()
      {
      }
      public override bool IsResponsibleFor(string PartNo)
      {
        return PartNo.StartsWith("11");
      }
      public uPartInterfaces.IPart Create(IPartFactory PartFactory, ICreateParameter Parameter)
      {
        // Returns null instead of throwing for a type number this creator does not claim.
        if (!IsResponsibleFor(Parameter.TypeNo)) return null;
        return new TTyp11(PartFactory, Parameter);
      }
    }
    #endregion Creator 
	}
}
