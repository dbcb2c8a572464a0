/*
 * Builds the drawing geometry for a type-31 part. MapDimsToProperties copies one row of the
 * dimension table into the fields and derives the other sizes as fixed fractions of them.
 * GenerateElements lets the base class act first, then builds a front view or a side view,
 * depending on viewMode. Each view fills a numbered point array, draws lines, arcs and circles
 * between those points, and labels every point with a mark. The generators read only fields filled
 * by MapDimsToProperties, so those fields must be set before any drawing, and setting E_Dyn
 * rebuilds the drawing straight away.
 */
using System;
using Draw2D;
using Interface2D;
using uPartInterfaces;
using uIntTyp31;
using uTypes;

namespace uTyp31
{
	/// <summary>
	/// Typ31 - "Becher mit runder Aufnahmebohrung"
	/// Typ31.pdf
	/// 03.03.2014: Neues Maß SG2 für Typ31 (später evt auch für andere..)
	/// </summary>
	public class TTyp31 : uPart.TPart, IDraw, IPart, Draw2D.IDebug, ITyp31, IPart_Dyn_E_Dim
	{
		/// <summary>
		/// Sizes read from the table and sizes derived from them; fE and fTypeNo are assigned in
		/// this class but are not declared here, so they come from the base class.
		/// </summary>
		double
		    fNennlast, fNotfall_Level_C, fHub, fD, fd3, fE_min, fE_max, fF, fG, fH, fH1, fL_max, fR, fSG, fGewicht, fL1, fL2, fL3, fF2,
		    fD1, fD2, fD4, fK, fRb, fX, fX1, fVD, fVH, fLc, fSd, fSG1, fSG2, fR2;

		public class Creator : PartCreatorBase, IPartCreatorFromType
		{
			/// <summary>
			/// ist der Part-Creator zuständig ?
			/// </summary>
			/// <param name="PartNo"></param>
			/// <returns></returns>
			public override bool IsResponsibleFor(String PartNo)
			{
				// Numbers shorter than six characters are rejected before the prefix test, so
				// "310000" is accepted but "3100" is not; a null PartNo throws at Length.
				if (PartNo.Length < 6) return false;
				return (PartNo.StartsWith("31"));
			}

			/// <summary>
			/// create part 
			/// </summary>
			/// <param name="PartFactory"></param>
			/// <param name="Parameter"></param>
			/// <returns></returns>
			public IPart Create(IPartFactory PartFactory, ICreateParameter Parameter)
			{
				// The same test as IsResponsibleFor is applied to Parameter.TypeNo, so a type
				// number outside this creator's range gives null instead of an exception.
				if (!IsResponsibleFor(Parameter.TypeNo)) return null;
				return new TTyp31(PartFactory, Parameter);
			}
		}

		/// <summary>
		/// Konstruktor für Typ31
		/// </summary>
		/// <param name="PartFactory"></param>
		/// <param name="Parameter"></param>
		private TTyp31(IPartFactory PartFactory, ICreateParameter Parameter) : base (PartFactory, Parameter) {}
		#region ITyp31 Members

		public double Nennlast { get { return fNennlast; } }

		public double Notfall_Level_C { get { return fNotfall_Level_C; } }

		public double Hub { get { return fHub; } }

		public double D { get { return fD; } }

		public double D1 { get { return fD1; } }

		public double D2 { get { return fD2; } }

		public double D4 { get { return fD4; } }

		public double d3 { get { return fd3; } }

		public double K { get { return fK; } }

		public double Rb { get { return fRb; } }

		public double E_min { get { return fE_min; } }

		public double E_max { get { return fE_max; } }

		public double F { get { return fF; } }

		public double G { get { return fG; } }

		public double H { get { return fH; } }

		public double H1 { get { return fH1; } }

		public double L_max { get { return fL_max; } }

		public double R { get { return fR; } }

		public double SG { get { return fSG; } }

		public double Gewicht { get { return fGewicht; } }

		public double L1 { get { return fL1; } }

		public double L2 { get { return fL2; } }

		public double L3 { get { return fL3; } }

		public double F2 { get { return fF2; } }

		public double X { get { return fX; } }

		public double X1 { get { return fX1; } }

		public double VD { get { return fVD; } }

		public double VH { get { return fVH; } }

		public double Lc { get { return fLc; } }

		public double Sd { get { return fSd; } }

		public double SG1 { get { return fSG1; } }
		public double SG2 { get { return fSG2; } }

		public double R2 { get { return fR2; } }

		#endregion

		#region Dims auf Eigenschaften abbilden

		/// <summary>
		/// Maßzahlen aus der Maßtabelle entnehmen
		/// </summary>
		protected override void MapDimsToProperties()
		{
			// Single-letter keys are passed as char literals, and longer keys as strings; every
			// key must exist in the table row for the part to be built.
			fTypeNo = Dims["Typ"].AsString;
			fNennlast = Dims["Nennlast"].AsFloat;
			fNotfall_Level_C = Dims["Notfall_Level_C"].AsFloat;
			fHub = Dims["Hub"].AsFloat;
			fD = Dims['D'].AsFloat;
			fd3 = Dims["d3"].AsFloat;
			fE_min = Dims["E_min"].AsFloat;
			fE_max = Dims["E_max"].AsFloat;
			fF = Dims['F'].AsFloat;
			fG = Dims['G'].AsFloat;
			fH = Dims['H'].AsFloat;
			fL_max = Dims["L_max"].AsFloat;
			fR = Dims['R'].AsFloat;
			fSG = Dims["SG"].AsFloat;
			fGewicht = Dims["Gewicht"].AsFloat;
			fL1 = Dims["L1"].AsFloat;
			fL2 = Dims["L2"].AsFloat;
			fL3 = Dims["L3"].AsFloat;
			fF2 = Dims["F2"].AsFloat;

			// The installation length E comes from the creation parameter, not from the table, and
			// E_Dyn can replace it later.
			fE = Parameter1; // extra-dim set at parser level !

			// Vorgabewerte - fest
			fD1 = 0.95 * fD;
			// Each diameter is 95 % of the one before it: with D = 100 this gives D1 = 95, D2 =
			// 90.25 and D4 = 85.7375, so the outline narrows step by step down the part.
			fD2 = 0.95 * fD1;
			fD4 = 0.95 * fD2;
			// With D = 100 and H = 80, K is 35, X is 30 (H − D/2), and X1 is 26 (0.95·80 − 50).
			fK = 0.7 * fD / 2;
			fH1 = 0.95 * fH;
			fRb = 1.8 * fR;
			fX = fH - fD / 2;
			fX1 = fH1 - fD / 2;
			fVD = 0.25 * fL1;
			fVH = 0.1 * fVD;
			fLc = 0.6 * fL1;
			// Sd, a third of d3, is the diameter of the seat arc in the front view and the width
			// of several side-view features.
			fSd = 0.3333333333333333 * fd3;

			//extra
			fSG1 = 0.9 * fSG;

            // SG2 is used only in the side view, where half of it sets the x of P[21] and P[22].
            fSG2 = 1.5*fd3;
			
			// R2 is the corner radius of the four rounded corners in the side view.
			fR2 = fSG / 4;
		}

		#endregion

		#region Dyn-Eigenschaften

		/// <summary>
		/// eine Einbau-Dimension E - Länge
		/// </summary>
		public double E_Dyn
		{
			// The getter reads base.E, but the setter writes fE directly, and then redraws so that
			// the geometry follows the new length at once.
			get { return base.E; }
			set
			{
				fE = value;
				GenerateElements(); // zeichn neu !
			}
		}

		#endregion

		#region generate graphical elements

		protected override void GenerateElements()
		{
			// The base elements are generated first; a viewMode other than Front or Side adds
			// nothing in this class.
			base.GenerateElements();

			switch (viewMode)
			{
				case Views.Front:
					GenerateFrontViewElements();
					break;
				case Views.Side:
					GenerateSideViewElements();
					break;
			}
		}

		private void GenerateFrontViewElements()
		{
			// The y axis runs along the part, with P[0] at the origin and P[1] at height E, the
			// centre of the bore circle; x holds half-diameters, so the right half is built and
			// then mirrored.
			var P = CreatePoints(59);

			P[0].x = 0; P[0].y = 0;
			P[1].x = 0; P[1].y = fE;
			P[2].x = fR; P[2].y = P[1].y;
			P[3].x = P[2].x; P[3].y = P[2].y - fF;

			// The outline steps down from y = E − F through the lengths L1, L2 and L3 at widths
			// D/2, D1/2 and D2/2, then runs at D4/2 down to y = F2.
			P[4].x = fD / 2; P[4].y = P[3].y; P[5].x = P[4].x; P[5].y = P[4].y - fL1;
			P[6].x = fD1 / 2; P[6].y = P[5].y; P[7].x = P[6].x; P[7].y = P[6].y - fL2;
			P[8].x = fD2 / 2; P[8].y = P[7].y; P[9].x = P[8].x; P[9].y = P[8].y - fL3;
			P[10].x = fD4 / 2; P[10].y = P[9].y; P[11].x = P[10].x; P[11].y = fF2; P[12].x = fRb / 2; P[12].y = P[11].y;
			P[13].x = 0; P[13].y = P[12].y;
			P[14].x = 0; P[14].y = P[10].y;
			P[15].x = 0; P[15].y = P[8].y;
			P[16].x = 0; P[16].y = P[6].y; 
			P[17].x = 0; P[17].y = P[3].y;

			P[40].x = P[12].x; P[40].y = fd3 / 2;
			P[39].x = -P[40].x; P[39].y = P[40].y;
			// Kreisbögen - Center
			var a = Math.Abs(P[11].y - P[10].y) / 3;
			P[36].x = P[10].x; P[36].y = P[10].y - a; P[35].x = 0; P[35].y = P[36].y;
			P[38].x = P[36].x; P[38].y = P[36].y - a; P[37].x = 0; P[37].y = P[38].y;


			P[18].x = -fK; P[18].y = P[7].y;
			P[19].x = P[18].x; P[19].y = P[5].y;

			P[20].x = -P[6].x; P[20].y = P[6].y;
			P[21].x = P[20].x; P[21].y = P[18].y;
			P[22].x = -fH; P[22].y = P[21].y;
			P[23].x = P[22].x; P[23].y = P[20].y;
			P[24].x = -fH1; P[24].y = P[23].y;

			// Nutmarkierung (für Linienwerkzeug)
			P[27].x = -0.6666666666666666 * fD / 2; P[27].y = P[20].y + fVD;
			P[28].x = P[20].x - fVH; P[28].y = P[27].y;
			// Hilfspunkte:
			P[29].x = P[28].x - fVH; P[29].y = P[28].y - fVH;
			P[30].x = P[29].x; P[30].y = P[20].y + fVH;
			P[31].x = P[28].x; P[31].y = P[20].y;

			// weiterer Test:
			P[49].x = P[20].x; P[49].y = fE - fF - fLc;

			// Both projections are taken about P[49], which lies at y = E − F − Lc; the code then
			// reads the results through P[42] and P[43] when it computes the offset below.
			var a1 = P[42];
			calcUnit.calcUnit.GetSpiegelXPunkt(P[49], P[30], ref a1);	// Spiegle-Proj
			var a2 = P[43];
			calcUnit.calcUnit.GetSpiegelXPunkt(P[49], P[29], ref a2);	// Spiegle-Proj
			// The offset a is reused as a third of the vertical gap between the two projected
			// points, and it spaces P[25], P[26] and P[48].
			a = 0.3333333333333333 * Math.Abs(P[43].y - P[42].y);

			// weiterer Test:
			P[25].x = P[24].x; P[25].y = P[43].y + a;
			P[26].x = P[22].x; P[26].y = P[25].y;
			P[48].x = P[26].x; P[48].y = P[26].y + a;

			P[46].x = P[43].x; P[46].y = P[25].y;
			P[47].x = P[46].x; P[47].y = P[48].y;


			var a3 = P[33];
			calcUnit.calcUnit.GetSpiegelXPunkt(P[49], P[20], ref a3);    // Spiegle-Proj
			P[33].x = P[27].x;
			P[34].x = -fD / 2; P[34].y = P[33].y;

			// SG-Sitz
			// Teilkreis-Segment
			P[50].x = (-fH - fD / 2) / 2; P[50].y = P[3].y;
			P[32].x = P[50].x - fSd / 2;
            P[32].y = P[48].y;              
            P[41].x = P[32].x; P[41].y = P[50].y;
			P[44].x = P[50].x + fSd / 2; P[44].y = P[41].y; P[45].x = P[44].x; P[45].y = P[32].y;

			// HilfsZentriKreuz der Baugruppe
			P[51].x = P[1].x - fd3 / 2 - 20; P[51].y = P[1].y;
			P[52].x = P[1].x + fd3 / 2 + 20; P[52].y = P[1].y;
			P[53].x = P[1].x; P[53].y = P[1].y + fd3 / 2 + 20;
			P[54].x = P[1].x; P[54].y = P[1].y - fd3 / 2 - 20;
			P[55].x = P[0].x - fd3 / 2 - 20; P[55].y = P[0].y;
			P[56].x = P[0].x + fd3 / 2 + 20; P[56].y = P[0].y;
			P[57].x = P[0].x; P[57].y = P[0].y + fd3 / 2 + 20;
			P[58].x = P[0].x; P[58].y = P[0].y - fd3 / 2 - 20;

			#region add lines, circles, ...

			// change the layers info to affect the all following elements
			SetLayerColorLineTyp(LineTypes.FOR_PARTLINES);

			// Every outline segment is passed with the axis x = P[0].x, which is 0, so that both
			// halves of the symmetric contour are produced.
			AddMirrorXLine(P[2], P[3], P[0].x);
			AddMirrorXLine(P[3], P[4], P[0].x);

			AddMirrorXLine(P[4], P[5], P[0].x);
			AddMirrorXLine(P[5], P[6], P[0].x);
			AddMirrorXLine(P[6], P[7], P[0].x);
			AddMirrorXLine(P[7], P[8], P[0].x);
			AddMirrorXLine(P[8], P[9], P[0].x);
			AddMirrorXLine(P[9], P[10], P[0].x);
			AddMirrorXLine(P[10], P[11], P[0].x);

			AddMirrorXLine(P[11], P[12], P[0].x);
			AddMirrorXLine(P[12], P[40], P[0].x);


			AddMirrorXLine(P[17], P[4], P[0].x);
			AddMirrorXLine(P[16], P[5], P[0].x);
			AddMirrorXLine(P[15], P[7], P[0].x);
			AddMirrorXLine(P[14], P[9], P[0].x);

			AddMirrorXLine(P[35], P[36], P[0].x);
			AddMirrorXLine(P[37], P[38], P[0].x);

			AddMirrorXLine(P[13], P[11], P[0].x);   // horizontale Hilfslinie für Kugeln-..

			// Three concentric circles are drawn around the bore centre, at radii d3/2, 1.05·d3/2
			// and 1.2·d3/2, and the same set is drawn again at P[0].
			AddCircle(P[1], fd3 / 2);
			AddCircle(P[1], 1.05 * fd3 / 2);
			AddCircle(P[1], 1.2 * fd3 / 2);

		    // Zentri-Kreuz, sinnvoll im TearPart richtig zu setzen !
		    AddCircle(P[0], fd3 / 2);
		    AddCircle(P[0], 1.05 * fd3 / 2);
		    AddCircle(P[0], 1.2 * fd3 / 2);


			// The arc runs from 0 to π, so only the upper half of radius R around P[1] is drawn,
			// and it closes the head above P[2].
			AddArc(P[1], fR, 0, Math.PI);
			AddArcCenter2Points(P[0], P[39], P[40]);

			AddLine(P[18], P[19]);
			AddLine(P[21], P[22]);
			AddLine(P[22], P[23]);
			AddLine(P[23], P[20]);
			AddLine(P[24], P[25]);
			AddLine(P[25], P[26]);
			AddLine(P[26], P[48]);
			AddLine(P[48], P[47]);
			AddLine(P[26], P[46]);

			// The groove marking is mirrored about y = E − F − Lc, the same level as P[49], so it
			// appears on both sides of that line.
			AddMirrorYLine(P[27], P[28], fE - fF - fLc);
			AddMirrorYLine(P[28], P[29], fE - fF - fLc);
			AddMirrorYLine(P[29], P[30], fE - fF - fLc);
			AddMirrorYLine(P[30], P[31], fE - fF - fLc);
			AddMirrorYLine(P[31], P[20], fE - fF - fLc);
			AddLine(P[33], P[34]);
			AddLine(P[32], P[41]);	// SG-Sitz
			AddLine(P[44], P[45]);
			AddArc(P[50], fSd / 2, 0, Math.PI);

			SetLayerColorLineTyp(LineTypes.FOR_CENTERLINES);
			AddLine(P[51], P[52]);
			AddLine(P[53], P[54]);
			AddLine(P[55], P[56]);
			AddLine(P[57], P[58]);

			// Marken-Punkt-Markierung
			var Off = new Point2D();
			// Marks are placed relative to the midpoint between P[0] and P[1], and each one is
			// named "p" plus its index; every index is marked, including points that this view
			// never sets.
			Off.x = P[0].x; Off.y = (P[0].y + P[1].y) / 2;
			for (int i = 0; i < P.Count; i++)
			{
				AddMarkPoint(Off, P[i], "p" + i);
			}
			#endregion
		}


		protected void GenerateSideViewElements()
		{
			// The side view uses 69 points; some indices are assigned twice (P[2], P[3], P[48],
			// P[49], P[50]), and only the later value takes part in the drawing that follows.
			var P = CreatePoints(69);
			Point2D Off1, Off2, Off3 , Off4 ;
			Off1 =new Point2D();Off2 =new Point2D();Off3 =new Point2D();Off4 =new Point2D();
			P[0].x = 0; P[0].y = 0;
			P[1].x = 0; P[1].y = fE;
			P[2].x = fR; P[2].y = P[1].y;
			P[3].x = P[2].x; P[3].y = P[2].y - fF;

			P[4].x = fD / 2; P[4].y = P[3].y; P[5].x = P[4].x; P[5].y = P[4].y - fL1;
			P[6].x = fD1 / 2; P[6].y = P[5].y; P[7].x = P[6].x; P[7].y = P[6].y - fL2;
			P[8].x = fD2 / 2; P[8].y = P[7].y; P[9].x = P[8].x; P[9].y = P[8].y - fL3;
			P[10].x = fD4 / 2; P[10].y = P[9].y; P[11].x = P[10].x; P[11].y = fF2;
			P[13].x = 0; P[13].y = P[11].y;
			P[14].x = 0; P[14].y = P[10].y;
			P[15].x = 0; P[15].y = P[8].y;
			P[16].x = 0; P[16].y = P[6].y;
			P[17].x = fSd/2; P[17].y = P[3].y;

			// Kreisbögen - Center
			var a = Math.Abs(P[11].y - P[10].y) / 3;
			P[36].x = P[10].x; P[36].y = P[10].y - a; P[35].x = 0; P[35].y = P[36].y;
			P[38].x = P[36].x; P[38].y = P[36].y - a; P[37].x = 0; P[37].y = P[38].y;


			// P[12] uses half of SG1 (90 % of SG) as the width of the shank at the bore height.
			P[12].x = fSG1 / 2; P[12].y = P[17].y;
			P[28].x = P[12].x; P[28].y = P[1].y + fR;
			P[29].x = 0; P[29].y = P[28].y;

			// (SG − SG1)/2 equals 0.05·SG; with SG = 40 this is 2, the step between the shank
			// width and the full SG width above and below the bore.
			P[30].x = P[12].x; P[30].y = P[1].y - fd3 / 2 - (fSG - fSG1) / 2;
			P[31].x = fSG / 2; P[31].y = P[1].y - fd3 / 2;
			P[32].x = P[31].x; P[32].y = P[1].y + fd3 / 2;
			P[33].x = P[12].x; P[33].y = P[1].y + fd3 / 2 + (fSG - fSG1) / 2;

			P[18].x = P[12].x; P[18].y = -fR;
			P[19].x = 0; P[19].y = P[18].y;

			P[20].x = P[18].x; P[20].y = P[13].y;

			P[21].x = fSG2 / 2; P[21].y = P[20].y;
			// P[22] lies midway in height between G and F2, which is where the SG2-wide section
			// ends.
			P[22].x = P[21].x; P[22].y = fG + (P[13].y - fG) / 2;
			P[23].x = P[20].x; P[23].y = fG;

			P[24].x = (P[20].x); P[24].y = fd3 / 2 + (fSG - fSG1) / 2;
			P[25].x = P[31].x; P[25].y = fd3 / 2;
			P[26].x = P[25].x; P[26].y = -fd3 / 2;
			P[27].x = (P[24].x); P[27].y = -fd3 / 2 - (fSG - fSG1) / 2;

			P[59].x = 0; P[59].y = fE - fF - fLc;






			// Nutmarkierung (für Linienwerkzeug)
			P[2].x = 0; P[2].y = P[16].y + fVH;
			// P[2] and P[3] are reused as the groove limits, at VH above P[16] and at VD − VH
			// above it, and they replace the outline points of the same index.
			P[3].x = 0; P[3].y = P[16].y + fVD - fVH;

			var a1 = P[55];
			calcUnit.calcUnit.GetSpiegelXPunkt(P[59], P[2], ref a1);	// Spiegle-Proj
			var a2 = P[56];
			calcUnit.calcUnit.GetSpiegelXPunkt(P[59], P[3], ref a2);	// Spiegle-Proj
			// Here a is a third of the gap between the two projections about P[59], and it sets
			// the height of the small rectangle P[34]–P[39]–P[40]–P[41].
			a = 0.3333333333333333 * Math.Abs(P[55].y - P[56].y);	// Hilfslinien-Versatz
			P[34].x = 0; P[34].y = (P[55].y + P[56].y) / 2 + a / 2;
			P[39].x = fX / 2; P[39].y = P[34].y;
			P[40].x = P[39].x; P[40].y = P[34].y - a;
            P[41].x = 0; P[41].y = P[40].y;
            P[42].x = 0; P[42].y = P[16].y;
			P[43].x = P[39].x; P[43].y = P[42].y;
			// P[44].x lies midway between X/2 and D/2.
			P[44].x = P[43].x + (P[5].x - P[43].x) / 2; P[44].y = P[43].y;
			P[45].x = P[44].x; P[45].y = P[15].y;
			P[46].x = P[43].x; P[46].y = P[45].y;
            P[47].x = 0; P[47].y = P[46].y;

			P[48].x = P[26].x; P[48].y = P[26].y + a;
			P[49].x = P[20].x; P[49].y = fE - fF - 0.6 * fL1;


			P[50].x = (-fH - fD / 2) / 2; P[50].y = P[3].y;

			P[57].x = fX1 / 2; P[57].y = P[41].y;
			P[58].x = P[57].x; P[58].y = P[42].y;

			// These assignments replace the values given earlier to P[48], P[49] and P[50], so
			// only these positions reach the lines drawn below.
			P[48].x = fSd / 2; P[48].y = P[55].y;
			P[49].x = P[39].x + (P[4].x - P[39].x) / 2; P[49].y = P[48].y;
			P[50].x = P[49].x; P[50].y = P[56].y;

			P[51].x = P[57].x; P[51].y = P[50].y;
			// The vertical offset equals the horizontal distance P[49].x − P[52].x, so the outline
			// P[52]–P[53]–P[54] rises above P[58] by exactly its width.
			P[52].x = P[58].x; P[52].y = P[58].y + (P[49].x - P[52].x);
			P[53].x = P[49].x; P[53].y = P[52].y;
			P[54].x = P[53].x; P[54].y = P[58].y;

			P[60].x = 0; P[60].y = fE - fF;
			P[61].x = fSd / 2; P[61].y = P[34].y;
			P[62].x = P[61].x; P[62].y = P[60].y;
            

			//HilfsZentriKreuz der Baugruppe
			P[63].x = -P[32].x - 20; P[63].y = P[1].y;
			P[64].x = P[32].x + 20; P[64].y = P[1].y;

			P[65].x = P[1].x; P[65].y = P[29].y + 20;
			P[66].x = P[0].x; P[66].y = P[19].y - 20;

			P[67].x = -P[26].x - 20; P[67].y = P[0].y;
			P[68].x = P[26].x + 20; P[68].y = P[0].y;

			#region add lines, circles, ...

			// change the layers info to affect the all following elements
			SetLayerColorLineTyp(LineTypes.FOR_PARTLINES);

			AddMirrorXLine(P[17], P[4], P[0].x);
			AddMirrorXLine(P[4], P[5], P[0].x);
			AddMirrorXLine(P[16], P[5], P[0].x);
			AddMirrorXLine(P[6], P[7], P[0].x);
			AddMirrorXLine(P[15], P[7], P[0].x);
			AddMirrorXLine(P[8], P[9], P[0].x);
			AddMirrorXLine(P[14], P[9], P[0].x);
			AddMirrorXLine(P[10], P[11], P[0].x);
			AddMirrorXLine(P[11], P[13], P[0].x);

			AddMirrorXLine(P[35], P[36], P[0].x);
			AddMirrorXLine(P[37], P[38], P[0].x);

			// The corner at P[28] is rounded: both straight lines stop R2 short of the corner, at
			// Off3 and Off2, and a quarter arc from 0 to π/2 around Off1 joins them.
			Off1.x = P[28].x - fR2; Off1.y = P[28].y - fR2 ;
			Off2.x = Off1.x ; Off2.y = P[28].y ;
			Off3.x = P[28].x; Off3.y = Off1.y;
			AddMirrorXLine(P[12], Off3, P[1].x);
			AddMirrorXLine(Off2, P[29], P[1].x);
			AddMirrorXArc(Off1, fR2, 0, Math.PI / 2, P[0].x);
			AddMirrorXLine(P[30], P[31], P[1].x);
			AddMirrorXLine(P[31], P[32], P[1].x);
			AddMirrorXLine(P[32], P[33], P[1].x);

			// The lower corner at P[18] is rounded the same way; the centre lies R2 above and R2
			// inward, and the arc runs from 3π/2 to 0.
			Off1.x = P[18].x - fR2; Off1.y = P[18].y + fR2;
			Off2.x = Off1.x ; Off2.y = P[18].y ;
			Off3.x = P[18].x; Off3.y = Off1.y;
			AddMirrorXLine(P[20], Off3, P[1].x);
			AddMirrorXLine(Off2, P[19], P[1].x);
			AddMirrorXArc(Off1, fR2, Math.PI * 3 / 2, 0, P[0].x);

			AddMirrorXLine(P[21], P[22], P[1].x);
			AddMirrorXLine(P[22], P[23], P[1].x);

			AddMirrorXLine(P[24], P[25], P[1].x);
			AddMirrorXLine(P[25], P[26], P[1].x);
			AddMirrorXLine(P[26], P[27], P[1].x);


			AddMirrorXLine(P[34], P[39], P[0].x);
			AddMirrorXLine(P[39], P[40], P[0].x);
			AddMirrorXLine(P[40], P[41], P[0].x);
            AddMirrorXLine(P[42], P[44], P[0].x);
            AddMirrorXLine(P[44], P[45], P[0].x);
            AddMirrorXLine(P[45], P[47], P[0].x);
            AddMirrorXLine(P[43], P[46], P[0].x);
            AddMirrorXLine(P[57], P[58], P[0].x);

			AddMirrorXLine(P[48], P[49], P[0].x);
			AddMirrorXLine(P[49], P[50], P[0].x);
			AddMirrorXLine(P[50], P[51], P[0].x);

			AddMirrorXLine(P[52], P[53], P[0].x);
			AddMirrorXLine(P[53], P[54], P[0].x);

			AddMirrorXLine(P[61], P[62], P[0].x);
			// A half arc of radius d3/6 is drawn at y = E − F, between the two vertical lines at
			// ±Sd/2.
			AddArc(P[60], 0.3333333333333333 *  fd3 / 2, 0, Math.PI);

			SetLayerColorLineTyp(LineTypes.FOR_CENTERLINES);
			// Each centre line overshoots the part by 20 units: horizontally past SG/2 at the bore
			// and at the origin, and vertically from R + 20 above E down to R + 20 below zero.
			AddLine(P[63], P[64]);
			AddLine(P[65], P[66]);
			AddLine(P[67], P[68]);

			// Marken-Punkt-Markierung
			Off4.x = P[0].x; Off4.y = (P[0].y + P[1].y) / 2;
			for (int i = 0; i < P.Count; i++)
			{
				AddMarkPoint(Off4, P[i], "p" + i);
			}
			#endregion
		}

		#endregion
	}
}
