/*
 * Builds the 2D drawing of a part from inherited dimensions (fR, fs, fL, fDA) and, when the fifth
 * character of Parent is '2', from the Typ42 dimensions too. MapDimsToProperties enlarges fDA,
 * which GenerateElements then halves and uses as a radius. GenerateElements first computes five
 * fixed points on circles around the origin, then emits either the front view (arcs and mirrored
 * lines) or the other view (a closed outline with three recesses and an optional mirrored Typ42
 * profile), each followed by centre lines and labelled mark points. The nested Creator accepts
 * "54" part numbers whose third character is at most '4'.
 */
using Draw2D;
using System.Collections.Generic;
using Interface2D;
using uTyp54;
using uPartInterfaces;
using uIntTyp54_19;
using uIntTyp54_19a;
using uTypes;
using System;
using calcUnit;

namespace uTyp54_19a
{
	public class TTyp54_19a : TTyp54, IDraw, IPart, IDebug, ITyp54_19, ITyp54_19a
	{
		/// <summary>
		/// Private, so instances come only from Creator.Create.
		/// </summary>
		private TTyp54_19a(IPartFactory PartFactory, ICreateParameter Parameter) : base(PartFactory, Parameter)
		{
		}

		/// <summary>
		/// After the base mapping, a non-empty Parent widens fDA by twice Typ42.S, so every radius
		/// fDA / 2 grows by Typ42.S; e.g. fDA 200 and S 5 give 210.
		/// </summary>
		protected override void MapDimsToProperties()
		{
			base.MapDimsToProperties();
			if (!string.IsNullOrEmpty(Parent))
			{
				fDA += 2 * Typ42.S;
			}
		}

		protected override void GenerateElements()
		{
			// Erst die lokale Variable
			// Dann die Elemente
			base.GenerateElements();

			double phi_Winkel;
			double phi2_Ende;
			double phi1_winkel,
			phi3_winkel, phi4_winkel, phi4_Ende;
			const int iFixpunkte = 5;
			List<Point2D> Fixpunkt = CreatePoints(iFixpunkte);
			Point2D P1 = new Point2D(); Point2D P2 = new Point2D();
			const int iLinienPkte = 17;
			List<Point2D> LP = CreatePoints(iLinienPkte);
			Point2D Pm = new Point2D();
			double l1;
			const int iCLpkte = 25;
			List<Point2D> Cp = CreatePoints(iCLpkte);
			const int iPsLpkte = 7;
			List<Point2D> pLp = CreatePoints(iPsLpkte);
			Fixpunkt[0].x = 0;
			Fixpunkt[0].y = 0;
			// The line has slope tan 60° and offset (fs / 2) / sin 30°, which equals fs exactly.
			// GetKreisGerade fills P1 and P2 for the circle of radius fR around Fixpunkt[0], and
			// the candidate with the smaller y is kept.
			calcUnit.calcUnit.GetKreisGerade(Math.Tan(calcUnit.calcUnit.Rad(60.0)), (fs / 2) / Math.Sin(calcUnit.calcUnit.Rad(15.0 + 15.0)), Fixpunkt[0], fR, ref P1, ref P2);
			if ((P1.y <= P2.y))
			{
				Fixpunkt[1].x = P1.x;
				Fixpunkt[1].y = P1.y;
			}
			else
			{
				Fixpunkt[1].x = P2.x;
				Fixpunkt[1].y = P2.y;
			}
			// Same slope with the offset negated, against the inner radius fR - fs; the lower
			// candidate becomes Fixpunkt[4], the end of the inner arc.
			calcUnit.calcUnit.GetKreisGerade(Math.Tan(calcUnit.calcUnit.Rad(60.0)), -((fs / 2) / Math.Sin(calcUnit.calcUnit.Rad(15.0 + 15.0))), Fixpunkt[0], fR - fs, ref P1, ref P2);
			if ((P1.y <= P2.y))
			{
				Fixpunkt[4].x = P1.x;
				Fixpunkt[4].y = P1.y;
			}
			else
			{
				Fixpunkt[4].x = P2.x;
				Fixpunkt[4].y = P2.y;
			}
			// The same two offsets against radius fDA / 2 give Fixpunkt[2] and Fixpunkt[3], the
			// ends of the arc drawn with that radius.
			calcUnit.calcUnit.GetKreisGerade(Math.Tan(calcUnit.calcUnit.Rad(60.0)), (fs / 2) / Math.Sin(calcUnit.calcUnit.Rad(15.0 + 15.0)), Fixpunkt[0], (fDA / 2), ref P1, ref P2);
			if ((P1.y <= P2.y))
			{
				Fixpunkt[2].x = P1.x;
				Fixpunkt[2].y = P1.y;
			}
			else
			{
				Fixpunkt[2].x = P2.x;
				Fixpunkt[2].y = P2.y;
			}
			calcUnit.calcUnit.GetKreisGerade(Math.Tan(calcUnit.calcUnit.Rad(60.0)), -((fs / 2) / Math.Sin(calcUnit.calcUnit.Rad(15.0 + 15.0))), Fixpunkt[0], (fDA / 2), ref P1, ref P2);
			if ((P1.y <= P2.y))
			{
				Fixpunkt[3].x = P1.x;
				Fixpunkt[3].y = P1.y;
			}
			else
			{
				Fixpunkt[3].x = P2.x;
				Fixpunkt[3].y = P2.y;
			}
			// Angles are measured from Fixpunkt[0] with Atan2, in radians. phi2_Ende = 2 ·
			// 4.71238898 − phi1_winkel reflects phi1_winkel about that constant angle, so the fR
			// arc is symmetric; e.g. phi1 4.0 gives an end of 5.4248. phi4_Ende does the same for
			// the inner arc.
			phi1_winkel = Math.Atan2((Fixpunkt[1].y - Fixpunkt[0].y), (Fixpunkt[1].x - Fixpunkt[0].x));
			phi2_Ende = (4.712388980384690) + ((4.712388980384690) - phi1_winkel);
			phi_Winkel = Math.Atan2((Fixpunkt[2].y - Fixpunkt[0].y), (Fixpunkt[2].x - Fixpunkt[0].x));
			phi3_winkel = Math.Atan2((Fixpunkt[3].y - Fixpunkt[0].y), (Fixpunkt[3].x - Fixpunkt[0].x));
			phi4_winkel = Math.Atan2((Fixpunkt[4].y - Fixpunkt[0].y), (Fixpunkt[4].x - Fixpunkt[0].x));
			phi4_Ende = (4.712388980384690) + ((4.712388980384690) - phi4_winkel);
			// LP[1] and LP[2] are the bottom corners at y = −fR and x = ∓fL / 2; LP[3] takes its
			// height from Fixpunkt[2].y so both views agree.
			LP[0].x = 0;
			LP[0].y = 0;
			LP[1].x = - fL / 2;
			LP[1].y = - fR;
			LP[2].x = -(LP[1].x);
			LP[2].y = LP[1].y;
			LP[3].x = LP[2].x;
			LP[3].y = Fixpunkt[2].y;
			// Three rectangular recesses are cut into the top edge, each l1 = fL / 6 wide and
			// Math.Min(0.1 · fR, 25) deep. With fL 600 the x values run LP[4] 250, LP[6] 150,
			// LP[8] 50, LP[10] −50, LP[12] −150, LP[14] −250, leaving a 50-wide top piece at each
			// end; fR 100 gives depth 10, and fR 400 is capped at 25.
			l1 = fL / 6;
			LP[4].x = LP[3].x - l1 / 2;
			LP[4].y = LP[3].y;
			LP[5].x = LP[4].x;
			LP[5].y = LP[3].y - Math.Min(0.1 * fR, 25);
			LP[6].x = LP[4].x - l1;
			LP[6].y = LP[3].y;
			LP[7].x = LP[6].x;
			LP[7].y = LP[5].y;
			LP[8].x = LP[6].x - l1;
			LP[8].y = LP[3].y;
			LP[9].x = LP[8].x;
			LP[9].y = LP[5].y;
			LP[10].x = LP[8].x - l1;
			LP[10].y = LP[3].y;
			LP[11].x = LP[10].x;
			LP[11].y = LP[5].y;
			LP[12].x = LP[10].x - l1;
			LP[12].y = LP[3].y;
			LP[13].x = LP[12].x;
			LP[13].y = LP[5].y;
			LP[14].x = LP[12].x - l1;
			LP[14].y = LP[3].y;
			LP[15].x = LP[14].x;
			LP[15].y = LP[5].y;
			LP[16].x = LP[1].x;
			LP[16].y = LP[14].y;
			// Length > 4 guards the index. If the end piece LP[16]..LP[14] is narrower than
			// Typ42.B, the outer recess edges move inward so both end pieces are exactly Typ42.B
			// wide; e.g. fL 600, B 80: LP[14].x −250 becomes −220 and LP[4].x 250 becomes 220.
			if ((this.Parent.Length > 4) && (this.Parent[4] == '2'))
				if ((LP[16].x + Typ42.B > LP[14].x))
				{
					LP[14].x = LP[16].x + Typ42.B;
					LP[15].x = LP[14].x;
					LP[4].x = LP[3].x - Typ42.B;
					LP[5].x = LP[4].x;
				}
			// All part lines must be emitted before the layer switches to FOR_CENTERLINES below.
			SetLayerColorLineTyp(LineTypes.FOR_PARTLINES);
			if ((viewMode == Views.Front))
			{
				// Outer arc of radius fR, the side lines Fixpunkt[1]–[2] and [3]–[4] and the fDA /
				// 2 arc mirrored with Fixpunkt[0].x as axis, then the inner arc of radius fR − fs.
				AddArc(Fixpunkt[0], fR, phi1_winkel, phi2_Ende);
				AddMirrorXLine(Fixpunkt[1], Fixpunkt[2], Fixpunkt[0].x);
				AddMirrorXArc(Fixpunkt[0], (fDA / 2), phi_Winkel, phi3_winkel, Fixpunkt[0].x);
				AddMirrorXLine(Fixpunkt[3], Fixpunkt[4], Fixpunkt[0].x);
				AddArc(Fixpunkt[0], fR - fs, phi4_winkel, phi4_Ende);
				for (int i = 0; (i <= Fixpunkt.Count - 1); i++)
				{
					AddMarkPoint(Fixpunkt[0], Fixpunkt[i], "p" + i);
				}
				if ((this.Parent.Length > 4) && (this.Parent[4] == '2'))
				{
					// The horizontal centre line reaches 20 past Typ42.E + Typ42.C on both sides;
					// the vertical one runs from 20 above Typ42.Da / 2 + Typ42.S to 20 below −fR.
					pLp[1].x = - Typ42.E - Typ42.C - 20;
					pLp[1].y = 0;
					pLp[2].x = + Typ42.E + Typ42.C + 20;
					pLp[2].y = 0;
					pLp[3].x = 0;
					pLp[3].y = + Typ42.Da / 2 + Typ42.S + 20;
					pLp[4].x = 0;
					pLp[4].y = - fR - 20;
					SetLayerColorLineTyp(LineTypes.FOR_CENTERLINES);
					AddLine(pLp[1], pLp[2]);
					AddLine(pLp[3], pLp[4]);
				}
			}
			else
			{
				// The outline is drawn in order: bottom, right side, then down and up through each
				// recess, along the left end piece to LP[16] and down to LP[1], closing the loop.
				AddLine(LP[1], LP[2]);
				AddLine(LP[2], LP[3]);
				AddLine(LP[3], LP[4]);
				AddLine(LP[4], LP[5]);
				AddLine(LP[5], LP[7]);
				AddLine(LP[7], LP[6]);
				AddLine(LP[6], LP[8]);
				AddLine(LP[8], LP[9]);
				AddLine(LP[9], LP[11]);
				AddLine(LP[11], LP[10]);
				AddLine(LP[10], LP[12]);
				AddLine(LP[12], LP[13]);
				AddLine(LP[13], LP[15]);
				AddLine(LP[15], LP[14]);
				AddLine(LP[14], LP[16]);
				AddLine(LP[16], LP[1]);
				Pm.x = 0;
				Pm.y = (LP[14].y + LP[1].y) / 2;
				if ((this.Parent.Length > 4) && (this.Parent[4] == '2'))
				{
					// One half of the Typ42 profile is built at the left end x = −fL / 2, Typ42.B
					// wide; every segment goes through AddMirrorXLine about x = 0, so the right
					// end gets the same profile. Cp[13]–Cp[24] use a width of Typ42.D2 centred on
					// the Typ42.B strip.
					Cp[1].x = 0 - fL / 2;
					Cp[1].y = LP[16].y;
					Cp[2].x = Cp[1].x;
					Cp[2].y = 0 - Typ42.F / 2;
					Cp[3].x = Cp[2].x + Typ42.B;
					Cp[3].y = Cp[2].y;
					Cp[4].x = Cp[3].x;
					Cp[4].y = Cp[1].y;
					Cp[5].x = Cp[2].x;
					Cp[5].y = Cp[2].y - Typ42.S;
					Cp[6].x = Cp[3].x;
					Cp[6].y = Cp[5].y;
					Cp[7].x = Cp[2].x;
					Cp[7].y = Cp[2].y + Typ42.F;
					Cp[8].x = Cp[7].x;
					Cp[8].y = 0 + Typ42.Da / 2 + Typ42.S;
					Cp[9].x = Cp[3].x;
					Cp[9].y = Cp[8].y;
					Cp[10].x = Cp[9].x;
					Cp[10].y = Cp[7].y;
					Cp[11].x = Cp[7].x;
					Cp[11].y = Cp[7].y + Typ42.S;
					Cp[12].x = Cp[10].x;
					Cp[12].y = Cp[11].y;
					Cp[13].x = Cp[1].x + Typ42.B / 2 - Typ42.D2 / 2;
					Cp[13].y = Cp[5].y;
					Cp[14].x = Cp[13].x;
					Cp[14].y = Cp[13].y - Typ42.D2;
					Cp[15].x = Cp[14].x + Typ42.D2;
					Cp[15].y = Cp[14].y;
					Cp[16].x = Cp[15].x;
					Cp[16].y = Cp[13].y;
					Cp[17].x = Cp[13].x;
					Cp[17].y = Cp[2].y;
					Cp[18].x = Cp[17].x;
					Cp[18].y = Cp[7].y;
					Cp[19].x = Cp[16].x;
					Cp[19].y = Cp[2].y;
					Cp[20].x = Cp[19].x;
					Cp[20].y = Cp[7].y;
					Cp[21].x = Cp[18].x;
					Cp[21].y = Cp[11].y;
					Cp[22].x = Cp[21].x;
					Cp[22].y = Cp[21].y + Typ42.D2;
					Cp[23].x = Cp[20].x;
					Cp[23].y = Cp[22].y;
					Cp[24].x = Cp[23].x;
					Cp[24].y = Cp[21].y;
					AddMirrorXLine(Cp[1], Cp[2], 0);
					AddMirrorXLine(Cp[2], Cp[3], 0);
					AddMirrorXLine(Cp[3], Cp[4], 0);
					AddMirrorXLine(Cp[5], Cp[6], 0);
					AddMirrorXLine(Cp[7], Cp[8], 0);
					AddMirrorXLine(Cp[8], Cp[9], 0);
					AddMirrorXLine(Cp[9], Cp[10], 0);
					AddMirrorXLine(Cp[10], Cp[7], 0);
					AddMirrorXLine(Cp[11], Cp[12], 0);
					AddMirrorXLine(Cp[21], Cp[22], 0);
					AddMirrorXLine(Cp[22], Cp[23], 0);
					AddMirrorXLine(Cp[23], Cp[24], 0);
					AddMirrorXLine(Cp[17], Cp[18], 0);
					AddMirrorXLine(Cp[19], Cp[20], 0);
					AddMirrorXLine(Cp[13], Cp[14], 0);
					AddMirrorXLine(Cp[14], Cp[15], 0);
					AddMirrorXLine(Cp[15], Cp[16], 0);
					for (int i = 0; (i <= Cp.Count - 1); i++)
					{
						AddMarkPoint(Fixpunkt[0], Cp[i], "pT42." + i);
					}
					// Centre lines run 20 past the part ends and the Typ42 heights; the mirrored
					// pLp[5]–pLp[6] marks the middle of each Typ42.B strip.
					pLp[1].x = 0 - fL / 2 - 20;
					pLp[1].y = 0;
					pLp[2].x = 0 + fL / 2 + 20;
					pLp[2].y = 0;
					pLp[3].x = 0;
					pLp[3].y = 0 + Typ42.Da / 2 + Typ42.S + 20;
					pLp[4].x = 0;
					pLp[4].y = 0 - fR - 20;
					pLp[5].x = 0 - fL / 2 + Typ42.B / 2;
					pLp[5].y = 0 + Typ42.Da / 2 + Typ42.S + 20;
					pLp[6].x = pLp[5].x;
					pLp[6].y = 0 - Typ42.Da / 2 - Typ42.S - 20;
					SetLayerColorLineTyp(LineTypes.FOR_CENTERLINES);
					AddLine(pLp[1], pLp[2]);
					AddLine(pLp[3], pLp[4]);
					AddMirrorXLine(pLp[5], pLp[6], 0);
				}
				else
				{
					// Without the Typ42 profile only a 40 by 40 cross at the origin is drawn.
					pLp[1].x = - 20;
					pLp[1].y = 0;
					pLp[2].x = + 20;
					pLp[2].y = 0;
					pLp[3].x = 0;
					pLp[3].y = + 20;
					pLp[4].x = 0;
					pLp[4].y = - 20;
					SetLayerColorLineTyp(LineTypes.FOR_CENTERLINES);
					AddLine(pLp[1], pLp[2]);
					AddLine(pLp[3], pLp[4]);
				}
				// Outline points are labelled "ps." plus index, relative to Fixpunkt[0].
				for (int i = 0; (i <= LP.Count - 1); i++)
				{
					AddMarkPoint(Fixpunkt[0], LP[i], "ps." + i);
				}
			}
		}

		public class Creator : PartCreatorBase, IPartCreatorFromType, IPartCreator
		{
			/// <summary>
			/// Numbers shorter than 6 characters are rejected first so the indexed checks cannot
			/// run past the end. Accepted numbers start with "54", have a third character up to '4'
			/// (ordinal char comparison) and '1' as the fifth; e.g. "543010" passes, "545010"
			/// belongs to TTyp54_19b.
			/// </summary>
			public override bool IsResponsibleFor(string PartNo)
			{
				if ((PartNo.Length < 6))
				{
					return false;
				}
				return PartNo.StartsWith("54") && PartNo[2] <= '4' && PartNo[4] == '1';
			}

			/// <summary>
			/// Returns null for a TypeNo this creator does not accept.
			/// </summary>
			public IPart Create(IPartFactory PartFactory, ICreateParameter Parameter)
			{
				if ((!IsResponsibleFor(Parameter.TypeNo)))
				{
					return null;
				}
				else
				{
					return new TTyp54_19a(PartFactory, Parameter);
				}
			}
		}
	}
}
