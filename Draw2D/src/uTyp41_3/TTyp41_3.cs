/*
 * Builds the 2D drawing of a "41" part whose sixth type-number character is '3' or higher.
 * GenerateElements first builds the outline around an origin at the centre of the RA arc and
 * around the hole centre p10. It then shifts every point in the list so that p10 lands on x = 0,
 * and only after that draws the front view or the other view. Points written after the shift, such
 * as p11 and the other-view coordinates, are already in the final frame.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Draw2D;
using Interface2D;
using uPart;


namespace uTyp41_3
{
	public class TTyp41_3 : TPart, IDraw, uPartInterfaces.IPart, IDebug, uIntTyp41_3.ITyp41_3
	{
		public class Creator : PartCreatorBase, IPartCreatorFromType
		{
			public override bool IsResponsibleFor(string PartNo)
			{
				if (PartNo.Length < 6)
					return false;

				// Exact complement of TTyp41_1's test on PartNo[5], so every "41" number of six or
				// more characters goes to one of the two.
				return ((PartNo.StartsWith("41")) && (PartNo[5] >= '3'));
			}

			public uPartInterfaces.IPart Create(IPartFactory PartFactory, ICreateParameter Parameter)
			{
				if (! IsResponsibleFor(Parameter.TypeNo))
					return null;
				else
					return new TTyp41_3(PartFactory, Parameter);
			}
		}

		private double fd3;
		private double fR;
		private double ft;
		private double fC;
		private double fG;
		private double fRA;
		private double fR1;
		private double fa1;
		private double fa2;

		private TTyp41_3(IPartFactory PartFactory, ICreateParameter Parameter) :
			base (PartFactory, Parameter)
		{
		}
		protected override void MapDimsToProperties()
		{
			fTypeNo = Dims["Typ"].AsString;
			fE = Dims['E'].AsFloat;
			fd3 = Dims["d3"].AsFloat;                                                //01
			fC = Dims['C'].AsFloat;                                                  //02
			fG = Dims['G'].AsFloat;                                                  //03
			fR = Dims['R'].AsFloat;                                                  //04
			ft = Dims['t'].AsFloat;                                                  //05
			fE = Dims['E'].AsFloat;                                                  //06
			fRA = Dims["RA"].AsFloat;                                                //07
			fR1 = Dims["R1"].AsFloat;                                                //08
			fa1 = Dims["a1"].AsFloat;                                                //09
			fa2 = Dims["a2"].AsFloat;                                                //10
		}

		protected override void GenerateElements()
		{

			base.GenerateElements();

			List<uTypes.Point2D> Points = CreatePoints(16);
			uTypes.Point2D p0, p1, p2, p3, p4, p5, p6, p7, p8, p9, p10, p11, p12, p13, p14, p15;
			p0 = Points[0];
			p1 = Points[1];
			p2 = Points[2];
			p3 = Points[3];
			p4 = Points[4];
			p5 = Points[5];
			p6 = Points[6];
			p7 = Points[7];
			p8 = Points[8];
			p9 = Points[9];
			p10 = Points[10];
			p11 = Points[11];
			p12 = Points[12];
			p13 = Points[13];
			p14 = Points[14];
			p15 = Points[15];

			// fa1 and fa2 are overwritten in place by Rad, the conversion also applied to 180.0
			// for Math.Cos, so the a1 and a2 properties return the converted values once this has
			// run.
			fa1 = calcUnit.calcUnit.Rad(fa1);
			fa2 = calcUnit.calcUnit.Rad(fa2);

			// p1 and p2 lie on the radius-RA circle around the origin at angles π - a1 and π - a2;
			// p6 copies p1, and p5 lies 10 further out on p1's ray.
			p1.x = fRA * (System.Math.Cos(calcUnit.calcUnit.Rad(180.0) - fa1));
			p1.y = fRA * (Math.Sin(calcUnit.calcUnit.Rad(180.0) - fa1));

			p6.x = p1.x;
			p6.y = p1.y;

			p2.x = fRA * (Math.Cos(calcUnit.calcUnit.Rad(180.0) - fa2));
			p2.y = fRA * (Math.Sin(calcUnit.calcUnit.Rad(180.0) - fa2));

			p5.x = (fRA + 10.0) * (Math.Cos(calcUnit.calcUnit.Rad(180.0) - fa1));
			p5.y = (fRA + 10.0) * (Math.Sin(calcUnit.calcUnit.Rad(180.0) - fa1));

			// Hole centre before the shift, e.g. R = 20, E = 5, G = 10 gives (-20, 35).
			p10.x = - fR;
			p10.y = fR + fE + fG;

			// p8 and p9 are scratch outputs: p4 takes the smaller-x result for p5 against the
			// radius-R1 circle around p10, and p3 takes the larger-x result for p2.
			calcUnit.calcUnit.Calc_schnittpunkte(p5, p10.x, p10.y, fR1, p8, p9);
			if (p8.x < p9.x)
			{
				p4.x = p8.x;
				p4.y = p8.y;
			}
			else
			{
				p4.x = p9.x;
				p4.y = p9.y;
			}

			calcUnit.calcUnit.Calc_schnittpunkte(p2, p10.x, p10.y, fR1, p8, p9);
			if (p8.x > p9.x)
			{
				p3.x = p8.x;
				p3.y = p8.y;
			}
			else
			{
				p3.x = p9.x;
				p3.y = p9.y;
			}

			// centerlines
			p12.x = p10.x - fR1 - 20.0;
			p12.y = p10.y;
			p13.x = p10.x + fR1 + 20.0;
			p13.y = p10.y;
			p14.x = p10.x;
			p14.y = p10.y + fR1 + 20.0;
			p15.x = p10.x;
			p15.y = p1.y;

			// Moves every listed point by (R, -R - E), which puts p10 at (0, G): with the numbers
			// above, (-20, 35) + (20, -25) = (0, 10).
			uTypes.Point2D delta = new uTypes.Point2D(fR, -fR - fE);
			u2Dfuncs.u2Dfuncs.TranslatePoints(Points, delta);

			// Written after the shift, directly with the shifted position of the old origin, the
			// centre of the circle through p1, p2 and p5.
			p11.x = fR;
			p11.y = -fR - fE;


			SetLayerColorLineTyp(LineTypes.FOR_PARTLINES);  //partlines
			if (viewMode == Views.Front)
			{
				AddLine(p4, p5);
				AddLine(p5, p6);

				double ang1, ang2;
				// The radius-RA arc spans from p2's direction to p1's, the same angles those
				// points were built with.
				ang1 = calcUnit.calcUnit.Rad(180.0) - fa2;
				ang2 = calcUnit.calcUnit.Rad(180.0) - fa1;
				AddArc(p11, fRA, ang1, ang2);

				AddLine(p2, p3);
				// Shifting p3, p4 and p10 by the same delta leaves their differences unchanged; π
				// - asin maps p4's angle to the left half, where p4 was picked.
				ang1 = Math.Asin((p3.y - p10.y) / fR1);
				ang2 = calcUnit.calcUnit.Rad(180.0) - Math.Asin((p4.y - p10.y) / fR1);

				AddArc(p10, fR1, ang1, ang2);
				AddCircle(p10, fd3 / 2.0);

				SetLayerColorLineTyp(LineTypes.FOR_CENTERLINES);  //centerlines

				AddLine(p12, p13);
				AddLine(p14, p15);

				for (int i = 0; i < Points.Count; i++)
				{
					AddMarkPoint(p10, Points[i], "p" + i);
				}
			}
			else
			{
				// p1.y reads p9.y, the shifted scratch result of the second call, so it must come
				// before p9 is reassigned below.
				p1.x = -ft / 2.0;
				p1.y = p9.y;

				p2.x = p1.x;
				p2.y = p4.y;

				p3.x = p1.x;
				p3.y = p5.y;

				// Points move to x = ±t/2 and keep their y values, so p1-p7-p6-p8 is a t-wide
				// rectangle, and p2-p4 and p3-p5 are cross lines at the old p4 and p5 heights.
				p4.x = ft / 2.0;
				p5.x = p4.x;
				p6.x = p5.x;
				p7.x = p3.x;
				p7.y = p6.y;

				p8.x = p6.x;
				p8.y = p1.y;

				p9.x = 0.0;
				p9.y = p10.y;

				p15.y = p6.y - 20.0;

				p12.x = p1.x - 20.0;
				p13.x = p8.x + 20.0;

				AddLine(p1, p7);
				AddLine(p7, p6);
				AddLine(p6, p8);
				AddLine(p8, p1);

				AddLine(p2, p4);
				AddLine(p3, p5);

				SetLayerColorLineTyp(LineTypes.FOR_CENTERLINES);  //centerlines
				AddLine(p12, p13);
				AddLine(p14, p15);

				// p10 is the reference, and p11, the RA arc centre, is not drawn in this view;
				// both are skipped.
				for (int i = 0; i <= 9; i++)
				{
					AddMarkPoint(p10, Points[i], "p" + i);
				}

				for (int i = 12; i <= 15; i++)
				{
					AddMarkPoint(p10, Points[i], "p" + i);
				}
			}
		}

		public double d3
		{
			get { return fd3; }
		}
		public double R
		{
			get { return fR; }
		}
		public double t
		{
			get { return ft; }
		}
		public double C
		{
			get { return fC; }
		}
		public double G
		{
			get { return fG; }
		}
		public double RA
		{
			get { return fRA; }
		}
		public double R1
		{
			get { return fR1; }
		}
		public double a1
		{
			get { return fa1; }
		}
		public double a2
		{
			get { return fa2; }
		}
	}
}
