/*
 * Draws a sibling of TTyp54_19a: the front view is a ring segment from 240° to 300° between radii
 * fR and fR − fs, plus mirrored lines and an fDA / 2 arc placed through GetKreisGerade. The other
 * view is the recessed outline with an extra full-width line at the height of the front-view point
 * Fixpunkt[1], which can raise or remove the recesses. MapDimsToProperties widens fDA by 2 · fs
 * when Parent is set, and GenerateElements reads that value. When the fifth character of Parent is
 * '2', both views add Typ42-based centre lines and the other view adds the mirrored Typ42 profile.
 * Its Creator takes the "54" numbers whose third character is above '4'.
 */
using System;
using Draw2D;
using System.Collections.Generic;
using Interface2D;
using uTyp54;
using uPartInterfaces;
using uIntTyp54_19;
using uIntTyp54_19b;
using uTypes;
using calcUnit;

namespace uTyp54_19b
{
	public class TTyp54_19b : TTyp54, IDraw, IPart, IDebug, ITyp54_19, ITyp54_19b
	{
		/// <summary>
		/// Private, so instances come only from Creator.Create.
		/// </summary>
		private TTyp54_19b(IPartFactory PartFactory, ICreateParameter Parameter) : base(PartFactory, Parameter)
		{
		}

		/// <summary>
		/// As in TTyp54_19a, but the growth is 2 · fs: fDA 200 and fs 8 give 216.
		/// </summary>
		protected override void MapDimsToProperties()
		{
			base.MapDimsToProperties();
			if (!string.IsNullOrEmpty(Parent))
			{
				fDA += 2 * fs;
			}
		}

		protected override void GenerateElements()
		{
			// Erst die lokale Variable
			// Dann die Elemente
			base.GenerateElements();

			double phi_winkel;
			double phi_Ende;
			const int iFixpunkte = 9;
			List<Point2D> Fixpunkt = CreatePoints(iFixpunkte);
			Point2D P1 = new Point2D(); Point2D P2 = new Point2D();
			const int iLinienPkte = 19;
			List<Point2D> LP = CreatePoints(iLinienPkte);
			double l1;
			Point2D Pm = new Point2D();
			const int iCLpkte = 25;
			List<Point2D> Cp = CreatePoints(iCLpkte);
			const int iPsLpkte = 7;
			List<Point2D> pLp = CreatePoints(iPsLpkte);
			Fixpunkt[8].x = 0;
			Fixpunkt[8].y = 0;
			// Fixpunkt[8] is the centre. Fixpunkt[0] lies at 240° on radius fR and is mirrored to
			// Fixpunkt[3]; fR 100 gives (−50, −86.6) and (50, −86.6). Fixpunkt[1] and [2] repeat
			// this on fR − fs.
			Fixpunkt[0].x = Fixpunkt[8].x + fR * Math.Cos(calcUnit.calcUnit.Rad(360 - 120));
			Fixpunkt[0].y = Fixpunkt[8].y + fR * Math.Sin(calcUnit.calcUnit.Rad(360 - 120));
			Fixpunkt[3].x = (-Fixpunkt[0].x);
			Fixpunkt[3].y = Fixpunkt[0].y;
			Fixpunkt[1].x = Fixpunkt[8].x + (fR - fs) * Math.Cos(calcUnit.calcUnit.Rad(360 - 120));
			Fixpunkt[1].y = Fixpunkt[8].y + (fR - fs) * Math.Sin(calcUnit.calcUnit.Rad(360 - 120));
			Fixpunkt[2].x = (-Fixpunkt[1].x);
			Fixpunkt[2].y = Fixpunkt[1].y;
			// Slope tan 70° and offset (fs / 2) / sin 20°, about 1.46 · fs; of P1 and P2 the
			// smaller-y candidate is kept. Radius fR − fs gives Fixpunkt[4] and [7], radius fDA /
			// 2 gives [5] and [6].
			calcUnit.calcUnit.GetKreisGerade(Math.Tan(calcUnit.calcUnit.Rad(70.0)), (fs / 2) / Math.Sin(calcUnit.calcUnit.Rad(10.0 + 10.0)), Fixpunkt[8], fR - fs, ref P1, ref P2);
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
			calcUnit.calcUnit.GetKreisGerade(Math.Tan(calcUnit.calcUnit.Rad(70.0)), -((fs / 2) / Math.Sin(calcUnit.calcUnit.Rad(10.0 + 10.0))), Fixpunkt[8], fR - fs, ref P1, ref P2);
			if ((P1.y <= P2.y))
			{
				Fixpunkt[7].x = P1.x;
				Fixpunkt[7].y = P1.y;
			}
			else
			{
				Fixpunkt[7].x = P2.x;
				Fixpunkt[7].y = P2.y;
			}
			calcUnit.calcUnit.GetKreisGerade(Math.Tan(calcUnit.calcUnit.Rad(70.0)), (fs / 2) / Math.Sin(calcUnit.calcUnit.Rad(10.0 + 10.0)), Fixpunkt[8], (fDA / 2), ref P1, ref P2);
			if ((P1.y <= P2.y))
			{
				Fixpunkt[5].x = P1.x;
				Fixpunkt[5].y = P1.y;
			}
			else
			{
				Fixpunkt[5].x = P2.x;
				Fixpunkt[5].y = P2.y;
			}
			// phi_winkel and phi_Ende, in radians from the centre, bound the mirrored fDA / 2 arc.
			phi_winkel = Math.Atan2((Fixpunkt[5].y - Fixpunkt[8].y), (Fixpunkt[5].x - Fixpunkt[8].x));
			calcUnit.calcUnit.GetKreisGerade(Math.Tan(calcUnit.calcUnit.Rad(70.0)), -((fs / 2) / Math.Sin(calcUnit.calcUnit.Rad(10.0 + 10.0))), Fixpunkt[8], (fDA / 2), ref P1, ref P2);
			if ((P1.y <= P2.y))
			{
				Fixpunkt[6].x = P1.x;
				Fixpunkt[6].y = P1.y;
			}
			else
			{
				Fixpunkt[6].x = P2.x;
				Fixpunkt[6].y = P2.y;
			}
			phi_Ende = Math.Atan2((Fixpunkt[6].y - Fixpunkt[8].y), (Fixpunkt[6].x - Fixpunkt[8].x));
			LP[0].x = 0;
			LP[0].y = 0;
			LP[1].x = - fL / 2;
			LP[1].y = - fR;
			LP[2].x = -(LP[1].x);
			LP[2].y = LP[1].y;
			LP[3].x = LP[2].x;
			// LP[3] takes its height from Fixpunkt[5].y, tying the outline to the front view.
			LP[3].y = Fixpunkt[5].y;
			l1 = fL / 6;
			LP[4].x = LP[3].x - l1 / 2;
			LP[4].y = LP[3].y;
			LP[5].x = LP[4].x;
			// The recesses are built as in TTyp54_19a, but the depth is capped at 15: fR 100 gives
			// 10, fR 300 gives 15.
			LP[5].y = LP[3].y - Math.Min(0.1 * fR, 15);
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
			// LP[17]–LP[18] is a full-width line at Fixpunkt[1].y, the inner radius at 240°; fR
			// 100 and fs 10 give y −77.9.
			LP[17].x = LP[1].x;
			LP[17].y = Fixpunkt[1].y;
			LP[18].x = LP[2].x;
			LP[18].y = LP[17].y;
			// Recess bottoms lying below that line are raised to it, so no recess cuts past it.
			if ((LP[17].y > LP[15].y))
			{
				LP[15].y = LP[17].y;
				LP[13].y = LP[17].y;
				LP[11].y = LP[17].y;
				LP[9].y = LP[17].y;
				LP[7].y = LP[17].y;
				LP[5].y = LP[17].y;
			}
			// When the inner-wall line reaches the top edge, LP[16] and LP[3] are moved up to it
			// and the notches are not drawn.
			if ((LP[17].y >= LP[14].y))
			{
				LP[16].y = LP[17].y;
				LP[3].y = LP[17].y;
			}
			// The end recesses are shifted inward, as in TTyp54_19a, when an end piece is narrower
			// than Typ42.B.
			if ((this.Parent.Length > 4))
			{
			if ((this.Parent[4] == '2'))
				if ((LP[16].x + Typ42.B > LP[14].x))
				{
					LP[14].x = LP[16].x + Typ42.B;
					LP[15].x = LP[14].x;
					LP[4].x = LP[3].x - Typ42.B;
					LP[5].x = LP[4].x;
				}
			}
			SetLayerColorLineTyp(LineTypes.FOR_PARTLINES);
			if ((viewMode == Views.Front))
			{
				// Radial lines at 240° and 300° and the two arcs between them close the ring
				// segment; then the mirrored lines and arc through Fixpunkt[4]..[7] follow.
				AddLine(Fixpunkt[0], Fixpunkt[1]);
				AddArc(Fixpunkt[8], fR - fs, calcUnit.calcUnit.Rad(240), calcUnit.calcUnit.Rad(300));
				AddLine(Fixpunkt[2], Fixpunkt[3]);
				AddArc(Fixpunkt[8], fR, calcUnit.calcUnit.Rad(240), calcUnit.calcUnit.Rad(300));
				AddMirrorXLine(Fixpunkt[4], Fixpunkt[5], Fixpunkt[8].x);
				AddMirrorXArc(Fixpunkt[8], (fDA / 2), phi_winkel, phi_Ende, Fixpunkt[8].x);
				AddMirrorXLine(Fixpunkt[6], Fixpunkt[7], Fixpunkt[8].x);
				for (int i = 0; (i <= Fixpunkt.Count - 1); i++)
				{
					// Labels are "p." plus index, relative to Fixpunkt[4].
					AddMarkPoint(Fixpunkt[4], Fixpunkt[i], "p." + i);
				}
				if ((this.Parent.Length > 4) && (this.Parent[4] == '2'))
				{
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
				// The bottom, the right side and the left end are always drawn. The top is either
				// the recess profile plus the LP[17]–LP[18] line, or a single LP[16]–LP[3] line
				// once that line has reached the top edge, matching the earlier move of those
				// points.
				AddLine(LP[1], LP[2]);
				AddLine(LP[2], LP[3]);
				AddLine(LP[16], LP[1]);
				if ((LP[17].y < LP[14].y))
				{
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
					AddLine(LP[17], LP[18]);
				}
				else
				{
					AddLine(LP[16], LP[3]);
				}
				if ((this.Parent.Length > 4) && (this.Parent[4] == '2'))
				{
					// This is the same half profile as in TTyp54_19a, mirrored about x = 0.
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
						// Here the Typ42 mark points are relative to Cp[13].
						AddMarkPoint(Cp[13], Cp[i], "pT42." + i);
					}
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
				// Pm lies midway between the bottom and LP[14].y and is the reference point for
				// the "ps." marks.
				Pm.x = 0;
				Pm.y = (LP[14].y + LP[1].y) / 2;
				for (int i = 0; (i <= LP.Count - 1); i++)
				{
					AddMarkPoint(Pm, LP[i], "ps." + i);
				}
			}
		}

		public class Creator : PartCreatorBase, IPartCreatorFromType, IPartCreator
		{
			/// <summary>
			/// Numbers shorter than 6 characters are rejected first. Accepted numbers start with
			/// "54", have a third character above '4' and '1' as the fifth; e.g. "545010" passes,
			/// "543010" does not.
			/// </summary>
			public override bool IsResponsibleFor(string PartNo)
			{
				if ((PartNo.Length < 6))
				{
					return false;
				}
				return PartNo.StartsWith("54") && PartNo[2] > '4' && PartNo[4] == '1';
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
					return new TTyp54_19b(PartFactory, Parameter);
				}
			}
		}
	}
}
