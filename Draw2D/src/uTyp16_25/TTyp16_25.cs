/*
 * Builds the 2D outline of one part family from a row of table Typ1625. MapDimsToProperties copies
 * the dimensions into fields, and GenerateElements turns them into points and lines, either for
 * the front view or, for any other view, a second view. The drawing embeds a child part whose type
 * number is derived from this one, and it reads that child's A, D2, H and O to place the lower
 * contour. E, G and Y are not used as read: they are shifted by a block position, which BlockPos
 * or E_Dyn can change later, and each such change recomputes the three and redraws. The
 * constructor is private, so instances come from the nested Creator, which also decides which type
 * numbers this class handles.
 */
using System;
using System.Windows;
using calcUnit;
using uTypes;
using Draw2D;
using uPart;
using Interface2D;
using uPartInterfaces;
using uIntTyp11;
using uIntTyp16_25;

namespace uTyp16_25
{
	public class TTyp16_25: TPart, ITyp16_25, IPart_Dyn_E_Dim_BlockPos, IPart_Dyn_E_Dim
	{
		private double fA;
		private double fB;
		private double fB1;
		private double fC;
		private double fD;
		private double fD1;
		private double fD2;
		private double fD3;
		private double fD4;
		private double fF;
		private double fG;
		private double fH;
		private double fI;
		private double fJ;
		private double fK;
		private double fK1;
		private double fL;
		private double fM;
		private double fN;
		private double fO;
		private double fP;
		private double fP1;
		private double fQ;
		private double fR;
		private double fR1;
		private double fR2;
		private double fR3;
		private double fR4;
		private double fRd;
		private double fS;
		private double fSg;
		private double fT;
		private double fU;
		private double fV;
		private double fW;
		private double fX;
		private double fX1;
		private double fY;
		private double fZ;
		private double fL3;
		private double fGewicht;

		/// <summary>
		/// Offset added to E and subtracted from G and Y; zero leaves the table values unchanged.
		/// </summary>
		private double fBlockPos;

		/// <summary>
		/// Table values of E, G and Y before any block offset; InternalSetBlockPos and InternalSetE
		/// derive the live fE, fG and fY from these three on every change.
		/// </summary>
		private double fE_Block0;
		private double fG_Block0;
		private double fY_Block0;

		private TTyp16_25(Draw2D.IPartFactory PartFactory, Draw2D.ICreateParameter Parameter)
		: base(PartFactory, Parameter)
		{
		}

		protected override string TableName { get { return "Typ1625"; } }

		/// <summary>
		/// Order matters: the E, G and Y base values must be read before InternalSetBlockPos, which
		/// uses Parameter1 as the initial offset. That is also why G and Y are not read straight
		/// into fG and fY in the list below.
		/// </summary>
		protected override void MapDimsToProperties()
		{
			fTypeNo = Dims["Typ"].AsString;

			fE_Block0 = Dims['E'].AsFloat;
			fG_Block0 = Dims['G'].AsFloat;
			fY_Block0 = Dims['Y'].AsFloat;

			InternalSetBlockPos(Parameter1);

			fA = Dims['A'].AsFloat;
			fB = Dims['B'].AsFloat;
			fB1 = Dims ["B1"].AsFloat;
			fC = Dims['C'].AsFloat;
			fD = Dims['D'].AsFloat;
			fD1 = Dims ["D1"].AsFloat;
			fD2 = Dims ["D2"].AsFloat;
			fD3 = Dims ["D3"].AsFloat;
			fD4 = Dims ["D4"].AsFloat;
			fF = Dims['F'].AsFloat;
			fH = Dims['H'].AsFloat;
			fI = Dims['I'].AsFloat;
			fJ = Dims['J'].AsFloat;
			fK = Dims['K'].AsFloat;
			fK1 = Dims ["K1"].AsFloat;
			fL = Dims['L'].AsFloat;
			fM = Dims['M'].AsFloat;
			fN = Dims['N'].AsFloat;
			fO = Dims['O'].AsFloat;
			fP = Dims['P'].AsFloat;
			fP1 = Dims ["P1"].AsFloat;
			fQ = Dims['Q'].AsFloat;
			fR = Dims['R'].AsFloat;
			fR1 = Dims ["R1"].AsFloat;
			fR2 = Dims ["R2"].AsFloat;
			fR3 = Dims ["R3"].AsFloat;
			fR4 = Dims ["R4"].AsFloat;
			fRd = Dims ["Rd"].AsFloat;
			fS = Dims['S'].AsFloat;
			fSg = Dims ["Sg"].AsFloat;
			fT = Dims['T'].AsFloat;
			fU = Dims['U'].AsFloat;
			fV = Dims['V'].AsFloat;
			fW = Dims['W'].AsFloat;
			fX = Dims['X'].AsFloat;
			fX1 = Dims ["X1"].AsFloat;
			fZ = Dims['Z'].AsFloat;
			fL3 = Dims ["L3"].AsFloat;
			fGewicht = Dims ["Gewicht"].AsFloat;
		}
		protected override void GenerateElements()
		{
			base.GenerateElements();

			var p0 = new Point2D();
			var p1 = new Point2D();
			var p2 = new Point2D();
			var p3 = new Point2D();
			var p4 = new Point2D();
			var p5 = new Point2D();
			var p6 = new Point2D();
			var p7 = new Point2D();
			var p8 = new Point2D();
			var p9 = new Point2D();
			var p10 = new Point2D();
			var p11 = new Point2D();
			var p12 = new Point2D();
			var p13 = new Point2D();
			var p14 = new Point2D();
			var p14S = new Point2D();
			var p15 = new Point2D();
			var p15S = new Point2D();
			var p16 = new Point2D();
			var p16S = new Point2D();
			var p17 = new Point2D();
			var p18 = new Point2D();
			var p19 = new Point2D();
			var p20 = new Point2D();
			var p21 = new Point2D();
			var p22 = new Point2D();
			var p23 = new Point2D();
			var p24 = new Point2D();
			var p25 = new Point2D();
			var p26 = new Point2D();
			var p27 = new Point2D();
			var p28 = new Point2D();
			var p29 = new Point2D();
			var p30 = new Point2D();
			var p31 = new Point2D();
			var p32 = new Point2D();
			var p33 = new Point2D();
			var p34 = new Point2D();
			var p34S = new Point2D();
			var p35 = new Point2D();
			var p36 = new Point2D();
			var p37 = new Point2D();
			var p38 = new Point2D();
			var p39 = new Point2D();
			var p40 = new Point2D();
			var p41 = new Point2D();
			var p42 = new Point2D();
			var p43 = new Point2D();
			var p44 = new Point2D();
			var p45 = new Point2D();
			var p46 = new Point2D();
			var p47 = new Point2D();
			var p48 = new Point2D();
			var p49 = new Point2D();
			var p50 = new Point2D();
			var p51 = new Point2D();
			var p52 = new Point2D();
			var p53 = new Point2D();
			var p54 = new Point2D();
			var p55 = new Point2D();
			var p56 = new Point2D();
			var p66 = new Point2D();
			var p67 = new Point2D();

			// A part drawn on its own has no parent, so it counts as its own parent. The child
			// part and the detail contours below are drawn only when this number starts with "16"
			// and has '2' or '6' at index 4.
			if (string.IsNullOrEmpty(fParent))
			{
				fParent = fTypeNo;
			}

			// Takes characters 2–3 and 5 of the type number, so the number needs at least six
			// characters, which the Creator checks; for example "163425" gives "113415".
			String Typ1611 = "11" + fTypeNo.Substring(2, 2) + "1" + fTypeNo.Substring(5, 1);
			Point2D p = new Point2D();
			p.x = 0.0;
			p.y = -fJ - fG;
			// The child sits at the same base point p0 and gets the current block position. It is
			// created on every call, but it is added to the drawing only under the parent check
			// below, while its dimensions are used in both views.
			ITyp11 Typ1611d = (ITyp11)fPartFactory.CreatePart(new CreateParameter
			{
				TypeNo = Typ1611,
				View = viewMode,
				Position = p,
				Parameter1 = fBlockPos,
				Parent = fTypeNo
			});

			if (fParent.Substring(0, 2) == "16")
				if ((fParent.Substring(4, 1) == "2") || (fParent.Substring(4, 1) == "6"))
				{
					fElements.Add((IDraw)Typ1611d);
				}

			if (viewMode == Views.Front)
			{
				// p0 sits at y = -(J + G), so p15 lands on the origin. p15S is the second center,
				// and its height works out to BlockPos - E_Block0 once G = G_Block0 - BlockPos is
				// substituted; for example, E_Block0 = 100 and BlockPos = 10 give -90.
				p0.x = 0.0;
				p0.y = -fJ - fG;
				p15.x = p0.x;
				p15.y = p0.y + fG + fJ;
				p15S.x = p0.x;
				p15S.y = p0.y + fG_Block0 + fJ - fE_Block0;

				// Only the right half is defined: each x is p0.x plus half a width, and
				// AddMirrorXLine is given p0.x as its axis.
				p1.x = p0.x;
				p1.y = p0.y + fG;
				p2.x = p0.x + fRd / 2.0;
				p2.y = p1.y;
				p3.x = p2.x;
				p3.y = p2.y - fZ;
				p4.x = p0.x;
				p4.y = p3.y;
				p5.x = p0.x + fX / 2.0;
				p5.y = p3.y;
				p6.x = p5.x;
				p6.y = p1.y - fG + fY;
				p7.x = p0.x;
				p7.y = p6.y;
				p8.x = p0.x + fX1 / 2.0;
				p8.y = p6.y;
				p9.x = p8.x;
				p9.y = p0.y;
				p11.x = p0.x + fL3 / 2.0;
				p11.y = p0.y;

				// p52 and p53 come from the child part's dimensions, so this lower edge follows
				// the child's geometry.
				p52.x = p0.x + Typ1611d.D2;
				p52.y = p0.y;

				p53.x = p0.x + Typ1611d.A / 2.0;
				p53.y = p0.y - Typ1611d.O;
				// p12 is preset to a drop of O below p11 and is then passed both as the ref output
				// and as the first line's second point, so the call's result replaces the preset.
				p12.x = p11.x;
				p12.y = p0.y - fO;

				calcUnit.calcUnit.GetGeradenSchnittPkt4Pts(ref p12, p11, p12, p52, p53);

				p13.x = p0.x + fD4 / 2.0;
				p13.y = p1.y + fJ - fV;
				p14.x = p13.x;
				p14.y = p1.y;
				// oA lies R to the right of p15 at the same height. p16 is written by this call
				// and later fed to GetSpiegelYPunkt for p16S, so it must be computed first.
				Point2D oA = new Point2D(p0.x + fR, p15.y);
				calcUnit.calcUnit.GetKreisTangente(fR, p15, p13, oA, ref p16);
				p18.x = p0.x + fD / 2.0 - fM;
				// The lower block hangs H of the child part below p0.
				p18.y = p0.y - Typ1611d.H;
				p19.x = p0.x + fD / 2.0;
				p19.y = p18.y;
				p20.x = p19.x;
				p20.y = p18.y - fF;
				p21.x = p18.x;
				p21.y = p20.y;
				p22.x = p0.x + fC / 2.0;
				p22.y = p18.y - fQ;
				p23.x = p0.x + fN / 2.0;
				p23.y = p22.y;
				p24.x = p23.x;
				p24.y = p18.y - fK + fP + fA;
				p25.x = p0.x;
				p25.y = p24.y;
				p26.x = p0.x + fN / 2.0;
				p26.y = p18.y - fK + fP;
				p27.x = p0.x;
				p27.y = p26.y;
				p28.x = p0.x + fC / 2.0;
				p28.y = p20.y;
				p29.x = p28.x - fI;
				p29.y = p28.y;
				p30.x = p29.x;
				p30.y = p24.y;
				p31.x = p0.x - fL / 2.0;
				p31.y = p27.y;
				p32.x = p0.x + fL / 2.0;
				p32.y = p27.y;
				p33.x = p32.x;
				p33.y = p18.y - fK;
				p34.x = p31.x;
				p34.y = p33.y;
				p35.x = p0.x + fP1 / 2.0;
				p35.y = p33.y;
				// p36 is preset to (R, p15S.y) and serves as both input and output of the next
				// call, as p12 does above.
				p36.x = p0.x + fR;
				p36.y = p15S.y;
				calcUnit.calcUnit.GetKreisTangente(fR, p15S, p35, p36, ref p36);
				p37.x = p0.x;
				p37.y = p15S.y + fR;
				p38.x = p0.x;
				p38.y = p15.y - fR;
				p40.x = p0.x;
				// Center lines reach 20 units past the circles: p40 is R + 20 above p15, p41 is R
				// + 20 below p15S, and the horizontal lines span ±2R.
				p40.y = p0.y + fG + fJ + fR + 20.0;
				p41.x = p15S.x;
				p41.y = p15S.y - fR - 20.0;
				p42.x = p0.x - 2 * fR;
				p42.y = p15.y;
				p43.x = p0.x + 2 * fR;
				p43.y = p15.y;
				p44.x = p0.x - 2 * fR;
				p44.y = p15S.y;
				p45.x = p0.x + 2 * fR;
				p45.y = p15S.y;

				// These calls take final points, so they must follow the tangent calls; p16S and
				// p49 feed the arcs drawn below.
				calcUnit.calcUnit.GetSpiegelYPunkt(p0, p13, ref p17);
				calcUnit.calcUnit.GetSpiegelYPunkt(p0, p14, ref p14S);
				calcUnit.calcUnit.GetSpiegelYPunkt(p0, p16, ref p16S);
				calcUnit.calcUnit.GetSpiegelYPunkt(p0, p34, ref p47);
				calcUnit.calcUnit.GetSpiegelYPunkt(p0, p35, ref p48);
				calcUnit.calcUnit.GetSpiegelYPunkt(p0, p36, ref p49);

				SetLayerColorLineTyp(LineTypes.FOR_PARTLINES);

				AddMirrorXLine(p1, p2, p0.x);
				AddMirrorXLine(p2, p3, p0.x);
				AddMirrorXLine(p3, p4, p0.x);
				AddMirrorXLine(p5, p6, p0.x);
				AddMirrorXLine(p7, p8, p0.x);
				AddMirrorXLine(p8, p9, p0.x);
				AddMirrorXLine(p0, p11, p0.x);
				AddMirrorXLine(p11, p12, p0.x);

				// p46 is the common reference passed with every mark point, half of the
				// block-adjusted E below p0.
				p46.x = p0.x;
				p46.y = p0.y - fE / 2.0;

				// Same parent test as for adding the child part. The circles, arcs and lower block
				// are drawn only when it passes, while the outline above and the mark points after
				// it are drawn in every front view.
				if (fParent.Substring(0, 2) == "16")
					if ((fParent.Substring(4, 1) == "2") || (fParent.Substring(4, 1) == "6"))
					{
						AddArcCenter2Points(p15, p16, p16S);
						AddMirrorXLine(p13, p14, p0.x);
						AddMirrorXLine(p13, p16, p0.x);

						AddCircle(p15, fD3 / 2.0);
						AddCircle(p15, fD2 / 2.0);

						AddMirrorXLine(p18, p19, p0.x);
						AddMirrorXLine(p19, p20, p0.x);
						AddMirrorXLine(p20, p21, p0.x);
						AddMirrorXLine(p21, p18, p0.x);
						AddMirrorXLine(p29, p28, p0.x);
						AddMirrorXLine(p28, p22, p0.x);
						AddMirrorXLine(p22, p23, p0.x);
						AddMirrorXLine(p25, p24, p0.x);
						AddMirrorXLine(p24, p26, p0.x);
						AddMirrorXLine(p26, p27, p0.x);
						AddMirrorXLine(p29, p30, p0.x);

						AddCircle(p15S, fD3 / 2.0);
						AddCircle(p15S, fD2 / 2.0);
						AddArcCenter2Points(p15S, p49, p36);
						// p31 to p34 use plain AddLine, because p31 already lies at -L/2 and the
						// pair spans the full width.
						AddLine(p32, p33);
						AddLine(p33, p34);
						AddLine(p34, p31);
						AddMirrorXLine(p35, p36, p0.x);
						SetLayerColorLineTyp(LineTypes.FOR_CENTERLINES);
						AddLine(p40, p41);
						AddLine(p42, p43);
						AddLine(p44, p45);
						// Mark labels do not follow the local names (p16 is marked "p15", p18 is
						// marked "p16" and so on), so renaming locals must leave these strings as
						// they are.
						AddMarkPoint(p46, p15, "pM1");
						AddMarkPoint(p46, p15S, "pM2");
						AddMarkPoint(p46, p13, "p13");
						AddMarkPoint(p46, p14, "p14");
						AddMarkPoint(p46, p16, "p15");
						AddMarkPoint(p46, p16S, "p15S");
						AddMarkPoint(p46, p18, "p16");
						AddMarkPoint(p46, p19, "p17");
						AddMarkPoint(p46, p20, "p18");
						AddMarkPoint(p46, p21, "p19");
						AddMarkPoint(p46, p22, "p20");
						AddMarkPoint(p46, p23, "p21");
						AddMarkPoint(p46, p24, "p22");
						AddMarkPoint(p46, p25, "p23");
						AddMarkPoint(p46, p26, "p24");
						AddMarkPoint(p46, p27, "p25");
						AddMarkPoint(p46, p28, "p26");
						AddMarkPoint(p46, p29, "p27");
						AddMarkPoint(p46, p30, "p28");
						AddMarkPoint(p46, p31, "p29");
						AddMarkPoint(p46, p32, "p30");
						AddMarkPoint(p46, p33, "p31");
						AddMarkPoint(p46, p34, "p32");
						AddMarkPoint(p46, p35, "p33");
						AddMarkPoint(p46, p36, "p34");
						AddMarkPoint(p46, p49, "p34S");
						AddMarkPoint(p46, p40, "p50");
						AddMarkPoint(p46, p41, "p51");
						AddMarkPoint(p46, p42, "p52");
						AddMarkPoint(p46, p43, "p53");
						AddMarkPoint(p46, p44, "p54");
						AddMarkPoint(p46, p45, "p55");
					}

				AddMarkPoint(p46, p0, "pBasis");
				AddMarkPoint(p46, p1, "p1");
				AddMarkPoint(p46, p2, "p2");
				AddMarkPoint(p46, p3, "p3");
				AddMarkPoint(p46, p4, "p4");
				AddMarkPoint(p46, p5, "p5");
				AddMarkPoint(p46, p6, "p6");
				AddMarkPoint(p46, p7, "p7");
				AddMarkPoint(p46, p8, "p8");
				AddMarkPoint(p46, p9, "p9");
				AddMarkPoint(p46, p11, "p11");
				AddMarkPoint(p46, p12, "p12");
			}
			else
			{
				// Any view other than Front lands here. p0 and p15S are placed as in the front
				// view, but the points are numbered differently.
				p0.x = 0.0;
				p0.y = -fJ - fG;
				p15S.x = p0.x;
				p15S.y = p0.y + fG_Block0 + fJ - fE_Block0;
				p1.x = p0.x;
				p1.y = p0.y + fY;
				p2.x = p0.x + fX1 / 2.0;
				p2.y = p1.y;
				p3.x = p2.x;
				p3.y = p0.y;
				p4.x = p0.x;
				p4.y = p0.y + fG;
				p6.x = p0.x + fRd / 2.0;
				p6.y = p4.y;
				p7.x = p6.x;
				p7.y = p6.y - fZ;
				p8.x = p0.x;
				p8.y = p7.y;
				p9.x = p0.x + fX / 2.0;
				p9.y = p7.y;
				p10.x = p9.x;
				p10.y = p1.y;
				p39.x = p0.x;
				p39.y = p0.y + fG + fJ + fR;
				p40.x = p0.x + fB1 / 2.0;
				p40.y = p39.y;
				p41.x = p40.x;
				p41.y = p0.y + fG + fJ - fV;
				p42.x = p0.x + fD4 / 2.0;
				// The point drops by as much as it steps outward, which gives a 45° step: B1 = 40
				// and D4 = 60 put p41.x at 20 and p42.x at 30, so p42 is 10 lower.
				p42.y = p41.y - (p42.x - p41.x);
				p43.x = p42.x;
				p43.y = p4.y;
				p11.x = p0.x + fR1 / 2.0;
				p11.y = p0.y;

				p53.x = p0.x + Typ1611d.D2;
				p53.y = p0.y;

				p54.x = p0.x + Typ1611d.A / 2.0;
				p54.y = p0.y - Typ1611d.O;

				p66.x = p0.x + fL3 / 2.0;
				p66.y = p0.y;

				p67.x = p66.x;
				p67.y = p0.y - fO;

				// Only the y that the call writes into p56 is kept: p56.x is then reset to R1/2 so
				// that p11–p56 stays vertical, and p12 takes the same height on the axis.
				calcUnit.calcUnit.GetGeradenSchnittPkt4Pts(ref p56, p53, p54, p66, p67);

				p56.x = p0.x + fR1 / 2.0;

				p12.x = p0.x;
				p12.y = p56.y;
				p13.x = p0.x;
				p13.y = p0.y - Typ1611d.H;
				p14.x = p0.x + fH / 2.0;
				p14.y = p13.y;
				p15.x = p14.x;
				p15.y = p14.y - fF;
				p16.x = p0.x;
				p16.y = p15.y;
				p17.x = p0.x + fW / 2.0;
				p17.y = p15.y;
				p18.x = p17.x;
				p18.y = p13.y - fQ;
				p19.x = p0.x;
				p19.y = p18.y;
				p20.x = p0.x + fW / 2.0;
				p20.y = p13.y - fK + fP + fA;
				p21.x = p20.x + fB;
				p21.y = p20.y;
				p22.x = p21.x;
				p22.y = p20.y - fA;
				p23.x = p20.x;
				p23.y = p22.y;
				p24.x = p0.x;
				p24.y = p22.y;
				p25.x = p0.x + fK1 / 2.0;
				p25.y = p22.y;
				p26.x = p25.x;
				p26.y = p13.y - fK;
				p27.x = p0.x;
				p27.y = p26.y;
				p28.x = p0.x + fB1 / 2.0;
				p28.y = p13.y - fK;
				p29.x = p28.x;
				p29.y = p15S.y - fR;
				p30.x = p15S.x;
				p30.y = p29.y;
				p37.x = p0.x;
				p37.y = p0.y + fG + fJ + fR + 20.0;
				p38.x = p15S.x;
				p38.y = p15S.y - fR - 20.0;
				// Sg sets the half-length of the horizontal center lines through the two centers.
				p50.x = p0.x - fSg;
				p50.y = p0.y + fG + fJ;
				p51.x = p0.x + fSg;
				p51.y = p50.y;
				p52.x = p15S.x - fSg;
				p52.y = p15S.y;
				p55.x = p15S.x + fSg;
				p55.y = p15S.y;

				p46.x = p0.x;
				p46.y = p0.y - fE / 2.0;

				SetLayerColorLineTyp(LineTypes.FOR_PARTLINES);
				AddMirrorXLine(p1, p2, p0.x);
				AddMirrorXLine(p2, p3, p0.x);
				AddMirrorXLine(p3, p0, p0.x);

				AddMirrorXLine(p4, p6, p0.x);
				AddMirrorXLine(p6, p7, p0.x);
				AddMirrorXLine(p7, p8, p0.x);

				AddMirrorXLine(p9, p10, p0.x);

				if (fParent.Substring(0, 2) == "16")
					if ((fParent.Substring(4, 1) == "2") || (fParent.Substring(4, 1) == "6"))
					{
						AddMirrorXLine(p39, p40, p0.x);
						AddMirrorXLine(p40, p41, p0.x);
						AddMirrorXLine(p41, p42, p0.x);
						AddMirrorXLine(p42, p43, p0.x);

						AddMirrorXLine(p11, p56, p0.x);
						AddMirrorXLine(p56, p12, p0.x);
						AddMirrorXLine(p13, p14, p0.x);
						AddMirrorXLine(p14, p15, p0.x);
						AddMirrorXLine(p15, p16, p0.x);
						AddMirrorXLine(p17, p18, p0.x);
						AddMirrorXLine(p18, p19, p0.x);
						AddMirrorXLine(p20, p21, p0.x);
						AddMirrorXLine(p21, p22, p0.x);
						AddMirrorXLine(p22, p23, p0.x);
						AddMirrorXLine(p23, p20, p0.x);
						AddMirrorXLine(p24, p25, p0.x);
						AddMirrorXLine(p25, p26, p0.x);
						AddMirrorXLine(p26, p27, p0.x);
						AddMirrorXLine(p28, p29, p0.x);
						AddMirrorXLine(p29, p30, p0.x);

						SetLayerColorLineTyp(LineTypes.FOR_CENTERLINES);
						AddLine(p37, p38);
						AddLine(p50, p51);
						AddLine(p52, p55);
						AddMarkPoint(p46, p15S, "pM2");
						AddMarkPoint(p46, p39, "p10");
						AddMarkPoint(p46, p40, "p11");
						AddMarkPoint(p46, p41, "p12");
						AddMarkPoint(p46, p42, "p13");
						AddMarkPoint(p46, p43, "p14");
						AddMarkPoint(p46, p11, "p19");
						AddMarkPoint(p46, p56, "p20");
						AddMarkPoint(p46, p12, "p21");
						AddMarkPoint(p46, p13, "p22");
						AddMarkPoint(p46, p14, "p23");
						AddMarkPoint(p46, p15, "p24");
						AddMarkPoint(p46, p16, "p25");
						AddMarkPoint(p46, p17, "p26");
						AddMarkPoint(p46, p18, "p27");
						AddMarkPoint(p46, p19, "p28");
						AddMarkPoint(p46, p20, "p29");
						AddMarkPoint(p46, p21, "p30");
						AddMarkPoint(p46, p22, "p31");
						AddMarkPoint(p46, p23, "p32");
						AddMarkPoint(p46, p24, "p33");
						AddMarkPoint(p46, p25, "p34");
						AddMarkPoint(p46, p26, "p35");
						AddMarkPoint(p46, p27, "p36");
						AddMarkPoint(p46, p28, "p37");
						AddMarkPoint(p46, p29, "p38");
						AddMarkPoint(p46, p30, "p39");
						
						AddMarkPoint(p46, p37, "p50");
						AddMarkPoint(p46, p38, "p51");
						AddMarkPoint(p46, p50, "p52");
						AddMarkPoint(p46, p51, "p53");
						AddMarkPoint(p46, p52, "p54");
						AddMarkPoint(p46, p55, "p55");
					}

				AddMarkPoint(p46, p0, "pBasis");
				AddMarkPoint(p46, p1, "p1");
				AddMarkPoint(p46, p2, "p2");
				AddMarkPoint(p46, p3, "p3");
				AddMarkPoint(p46, p4, "p4");
				AddMarkPoint(p46, p6, "p5");
				AddMarkPoint(p46, p7, "p6");
				AddMarkPoint(p46, p8, "p7");
				AddMarkPoint(p46, p9, "p8");
				AddMarkPoint(p46, p10, "p9");
			}
		}
		/// <summary>
		/// Read-only access to the mapped dimensions; G and Y return the block-adjusted values, not
		/// the table ones.
		/// </summary>
		public double A { get { return fA; } }
		public double B { get { return fB; } }
		public double B1 { get { return fB1; } }
		public double C { get { return fC; } }
		public double D { get { return fD; } }
		public double D1 { get { return fD1; } }
		public double D2 { get { return fD2; } }
		public double D3 { get { return fD3; } }
		public double D4 { get { return fD4; } }
		public double F { get { return fF; } }
		public double G { get { return fG; } }
		public double H { get { return fH; } }
		public double I { get { return fI; } }
		public double J { get { return fJ; } }
		public double K { get { return fK; } }
		public double K1 { get { return fK1; } }
		public double L { get { return fL; } }
		public double M { get { return fM; } }
		public double N { get { return fN; } }
		public double O { get { return fO; } }
		public double P { get { return fP; } }
		public double P1 { get { return fP1; } }
		public double Q { get { return fQ; } }
		public double R { get { return fR; } }
		public double R1 { get { return fR1; } }
		public double R2 { get { return fR2; } }
		public double R3 { get { return fR3; } }
		public double R4 { get { return fR4; } }
		public double Rd { get { return fRd; } }
		public double S { get { return fS; } }
		public double Sg { get { return fSg; } }
		public double T { get { return fT; } }
		public double U { get { return fU; } }
		public double V { get { return fV; } }
		public double W { get { return fW; } }
		public double X { get { return fX; } }
		public double X1 { get { return fX1; } }
		public double Y { get { return fY; } }
		public double Z { get { return fZ; } }
		public double L3 { get { return fL3; } }
		public double Gewicht { get { return fGewicht; } }

		/// <summary>
		/// Setting BlockPos recomputes E, G and Y from their base values and redraws at once, so
		/// each assignment rebuilds all elements and creates a new child part.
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
		/// The inverse entry point: setting E_Dyn derives the block position from E and then
		/// redraws.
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
		/// With E_Block0 = 100, G_Block0 = 50, Y_Block0 = 30 and v = 10, E becomes 110, G becomes
		/// 40 and Y becomes 20; E + G stays at 150 for any v.
		/// </summary>
		protected void InternalSetBlockPos(double v)
		{
			fBlockPos = v;
			fE = fE_Block0 + v;
			fG = fG_Block0 - v;
			fY = fY_Block0 - v;
		}
		/// <summary>
		/// Undoes InternalSetBlockPos: E = 120 with the same bases gives BlockPos 20, G 30 and Y
		/// 10, the same state InternalSetBlockPos(20) produces.
		/// </summary>
		protected void InternalSetE(double v)
		{
			fE = v;
			fBlockPos = fE - fE_Block0;
			fG = fG_Block0 - fBlockPos;
			fY = fY_Block0 - fBlockPos;
		}

		public class Creator : PartCreatorBase, Draw2D.IPartCreatorFromType
		{
			public override bool IsResponsibleFor(string PartNo)
			{
				// Shorter numbers have no index 5, which both the test below and the child type
				// number derived in GenerateElements read.
				if (PartNo.Length < 6)
				{
					return false;
				}

				// && binds tighter than ||, so this accepts either '2' or '6' at index 4 with '5'
				// at index 5, or 'D' at index 2 with "29" or "69" at index 4. For example,
				// "16xx25" and "16Dx69" match, but "16xx24" does not.
				return
					PartNo.StartsWith("16") && 
					((PartNo[4] == '2' || PartNo[4] == '6') && PartNo[5] == '5' ||
						(PartNo[2] == 'D') && (PartNo.Substring(4, 2) == "29" || PartNo.Substring(4, 2) == "69"));
			}

			public uPartInterfaces.IPart Create(Draw2D.IPartFactory PartFactory, Draw2D.ICreateParameter Parameter)
			{
				// Returns null instead of throwing for a type number this creator does not handle.
				if (!IsResponsibleFor(Parameter.TypeNo))
				{
					return null;
				}

				return new TTyp16_25(PartFactory, Parameter);
			}
		}
	}
}
