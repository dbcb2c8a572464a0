/*
 * Builds the 2D drawing of a "41" part whose sixth type-number character is below '3'. Creator
 * filters the number, and MapDimsToProperties copies dimensions into fields. GenerateElements
 * computes the base corners, the head centre p10 and where the sides meet the head circle, then
 * draws either the front view or the other view. The other view reuses and overwrites the
 * front-view coordinates, so its steps depend on what was computed before the view branch.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Draw2D;
using Interface2D;
using uPart;


namespace uTyp41_1
{
	public class TTyp41_1 : TPart, IDraw, uPartInterfaces.IPart, IDebug, uIntTyp41_1.ITyp41_1
	{
		public class Creator : PartCreatorBase, IPartCreatorFromType
		{
			public override bool IsResponsibleFor(string PartNo)
			{
				if (PartNo.Length < 6)
					return false;

				// PartNo[5] exists because of the length check; "410012" is accepted here, while
				// "410013" falls to TTyp41_3, whose test is the exact complement.
				return ((PartNo.StartsWith("41")) && (PartNo[5] < '3'));
			}

			public uPartInterfaces.IPart Create(IPartFactory PartFactory, ICreateParameter Parameter)
			{
				if (! IsResponsibleFor(Parameter.TypeNo))
					return null;
				else
					return new TTyp41_1(PartFactory, Parameter);
			}
		}
		private double fd3;
		private double fR;
		private double ft;
		private double fC;
		private double fG;
		private double fA;
		private double fH;

		private TTyp41_1(IPartFactory PartFactory, ICreateParameter Parameter) :
			base (PartFactory, Parameter)
		{
		}
		protected override void MapDimsToProperties()
		{
			fTypeNo = Dims["Typ"].AsString;
			fd3 = Dims["d3"].AsFloat;                                                //01
			fC = Dims['C'].AsFloat;                                                  //02
			fG = Dims['G'].AsFloat;                                                  //03
			fR = Dims['R'].AsFloat;                                                  //04
			ft = Dims['t'].AsFloat;                                                  //06
			fA = Dims['A'].AsFloat;                                                  //07
			fH = Dims['H'].AsFloat;                                                  //08
			fE = fH;						//09 E = H !
		}

		protected override void GenerateElements()
		{
			base.GenerateElements();

			List<uTypes.Point2D> Points = CreatePoints(15);
			uTypes.Point2D p0, p1, p2, p3, p4, p5, p6, p7, p8, p9, p10, p11, p12, p13, p14;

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

			// p2 and p3 are the bottom corners at y = -H, A apart and centred on x = 0; p1 and p4
			// sit G above them.
			p2.x = -fA / 2.0;	p2.y = -fH;
			p3.x = p2.x;		p3.y = p2.y;
			p3.x = p3.x + fA;
			p1.x = p2.x;		p1.y = p2.y;
			p1.y = p1.y + fG;
			p4.x = p3.x;		p4.y = p3.y;
			p4.y = p4.y + fG;

			// p10 is the centre of the radius-R head, e.g. C = 50, R = 30 puts it at (0, 20).
			p10.x = 0.0;
			p10.y = fC - fR;
			// p8 and p9 serve only as scratch outputs of Calc_schnittpunkte: the smaller-x result
			// becomes p0 on the left, and after the second call the larger-x result becomes p5 on
			// the right.
			calcUnit.calcUnit.Calc_schnittpunkte(p1, p10.x, p10.y, fR, p8, p9);
			if (p8.x < p9.x)
			{
				p0.x = p8.x;
				p0.y = p8.y;
			}
			else
			{
				p0.x = p9.x;
				p0.y = p9.y;
			}
			calcUnit.calcUnit.Calc_schnittpunkte(p4, p10.x, p10.y, fR, p8, p9);
			if (p8.x > p9.x)
			{
				p5.x = p8.x;
				p5.y = p8.y;
			}
			else
			{
				p5.x = p9.x;
				p5.y = p9.y;
			}

			// Centre lines reach 20 beyond the circle on both sides and above it, and 20 below the
			// base.
			p11.x = -fR - 20.0;
			p11.y = p10.y;
			p12.x = fR + 20.0;
			p12.y = p10.y;
			p13.x = 0.0;
			p13.y = p10.y + fR + 20.0;
			p14.x = 0.0;
			p14.y = p2.y - 20.0;

			SetLayerColorLineTyp(LineTypes.FOR_PARTLINES);  //partlines
			if (viewMode == Views.Front)
			{
				AddLine(p0, p1);
				AddLine(p1, p2);
				AddLine(p2, p3);
				AddLine(p3, p4);
				AddLine(p4, p5);
				double ang1, ang2;
				// Asin yields p5's angle seen from p10 in -π/2..π/2, which suits p5 on the right;
				// π - ang1 reflects it across the vertical through p10, so a rise of R/2 gives an
				// arc from π/6 to 5π/6 over the top.
				ang1 = Math.Asin((p5.y - p10.y) / fR);
				ang2 = Math.PI - ang1;
				AddArc(p10, fR, ang1, ang2);


				AddCircle(p10, fd3 / 2.0);

				SetLayerColorLineTyp(LineTypes.FOR_CENTERLINES);  //centerlines

				AddLine(p11, p12);
				AddLine(p13, p14);
				for (int i = 0; i < Points.Count; i++)
				{
					AddMarkPoint(p10, Points[i], "p" + i);
				}
			}
			else
			{
				// Must run before p0.x is overwritten: p4.x ends equal to p1.x (-t/2) when p0 lay
				// straight above p1, which suppresses the p1-p4 line further down.
				if (p0.x == p1.x)
					p4.x = -ft / 2.0;
				else
					p4.x = ft / 2.0;


				// Other view: x values become ±t/2 while the front-view y values stay, so
				// p7-p2-p3-p6 is a t-wide rectangle from the base up to the top of the circle.
				p0.x = -ft / 2.0;
				p1.x = p0.x;
				p2.x = p1.x;
				p3.x = ft / 2.0;
				p5.x = p3.x;
				p6.x = p3.x;

				p6.y = p10.y + fR;
				p7.x = p0.x;
				p7.y = p6.y;
				p11.x = p0.x - 20.0;
				p12.x = p5.x + 20.0;
				AddLine(p7, p2);
				AddLine(p2, p3);
				AddLine(p3, p6);
				AddLine(p6, p7);

				AddLine(p0, p5);
				if (p1.x != p4.x)
					AddLine(p1, p4);

				SetLayerColorLineTyp(LineTypes.FOR_CENTERLINES);  //centerlines
				AddLine(p11, p12);
				AddLine(p13, p14);
				// p8 and p9 held only scratch results and are not marked.
				for (int i = 0; i <= 7; i++)
				{
					AddMarkPoint(p10, Points[i], "p" + i);
				}

				for (int i = 10; i <= 14; i++)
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
		public double A
		{
			get { return fA; }
		}
		public double H
		{
			get { return fH; }
		}
	}
}
