/*
 * Builds the 2D drawing for parts whose type number starts with "40". The nested Creator accepts
 * or rejects a number and constructs the part. MapDimsToProperties copies the named dimensions
 * from Dims into fields. GenerateElements draws only from those fields, producing lines, arcs and
 * mark points for either the front view or the other view.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Draw2D;
using Interface2D;
using uPart;


namespace uTyp40
{
	public class TTyp40 : TPart, IDraw, uPartInterfaces.IPart, IDebug, uIntTyp40.ITyp40
	{
		public class Creator : PartCreatorBase, IPartCreatorFromType
		{
			public override bool IsResponsibleFor(string PartNo)
			{
				// Numbers shorter than six characters are rejected before the prefix test; after
				// that only the leading "40" is checked.
				if (PartNo.Length < 6)
					return false;

				return (PartNo.StartsWith("40"));
			}

			public uPartInterfaces.IPart Create(IPartFactory PartFactory, ICreateParameter Parameter)
			{
				// Returns null instead of a part when Parameter.TypeNo fails the same test
				// IsResponsibleFor applies.
				if (! IsResponsibleFor(Parameter.TypeNo))
					return null;
				else
					return new TTyp40(PartFactory, Parameter);
			}
		}

		private double fDA;
		private double fA;
		private double fB;
		private double fd2;
		private double fL;

		private TTyp40(IPartFactory PartFactory, ICreateParameter Parameter) :
			base (PartFactory, Parameter)
		{
		}

		protected override void MapDimsToProperties()
		{
			fTypeNo = Dims["Typ"].AsString;
			fE = Dims['E'].AsFloat;
			fDA = Dims["DA"].AsFloat;                                                  //01
			fA = Dims['A'].AsFloat;                                                    //02
			fB = Dims['B'].AsFloat;                                                    //03
			fd2 = Dims["d2"].AsFloat;                                                  //04
			fL = Dims['L'].AsFloat;                                                    //05
		}

		protected override void GenerateElements()
		{
			base.GenerateElements();
			// Seven points come from CreatePoints and are bound to locals; the marking loops at
			// the end read the same list entries.
			List<uTypes.Point2D> Points = CreatePoints(7);
			uTypes.Point2D p0, p1, p2, p3, p4, p5, p6;

			p4 = Points[4];
			p0 = Points[0];
			p1 = Points[1];
			p2 = Points[2];
			p3 = Points[3];
			p5 = Points[5];
			p6 = Points[6];

			if (viewMode == Views.Front)
			{
				// Front view: p0..p3 trace a rectangle d2 wide and B deep just left of the inner
				// arc, e.g. DA = 100, d2 = 10, B = 30 gives (-60, 0), (-60, -30), (-50, -30),
				// (-50, 0).
				p0.x = (-fDA / 2.0) - fd2;
				p0.y = 0.00;

				p1.x = p0.x;
				p1.y = p0.y - fB;

				p2.x = p1.x + fd2;
				p2.y = p1.y;

				p3.x = p2.x;
				p3.y = p0.y;
				p4.x = 0.0;
				p4.y = 0.0;

				SetLayerColorLineTyp(LineTypes.FOR_PARTLINES);  //partlines

				// Both arcs run from π/2 to π around the origin with radii DA/2 and DA/2 + d2, and
				// like the three lines below they pass p4.x (0) as the mirror coordinate.
				AddMirrorXArc(p4, fDA / 2.0, Math.PI / 2.0, Math.PI, p4.x);
				AddMirrorXArc(p4, (fDA / 2.0) + fd2, Math.PI / 2.0, Math.PI, p4.x);

				AddMirrorXLine(p0, p1, p4.x);
				AddMirrorXLine(p1, p2, p4.x);
				AddMirrorXLine(p2, p3, p4.x);

				// Only p0..p4 are marked, since p5 and p6 are not set in this view.
				for (int i = 0; i <= 4; i++)
				{
					AddMarkPoint(p4, Points[i], "p" + i);
				}

			}
			else
			{
				// Other view: p0..p3 form a rectangle d2 wide centred on x = 0, from y = -B up to
				// DA/2 + d2; with the numbers above that is x -5..5, y -30..60.
				p0.x = fd2/2;
				p0.y = fDA/2 + fd2;

				p1.x = p0.x - fd2;
				p1.y = p0.y;

				p2.x = p1.x;
				p2.y = -fB;

				p3.x = p2.x + fd2;
				p3.y = p2.y;
				// p4 to p5 is a cross line at y = 0 across the rectangle; p6 stays at the origin
				// and is only marked.
				p4.x = p1.x;
				p4.y = 0.0;

				p5.y = 0.0;
				p5.x = p0.x;

				p6.y = 0.0;
				p6.x = 0.0;


				SetLayerColorLineTyp(LineTypes.FOR_PARTLINES);  //partlines

				AddLine(p0, p1);
				AddLine(p1, p2);
				AddLine(p2, p3);
				AddLine(p3, p0);

				AddLine(p4, p5);

				for (int i = 0; i < Points.Count; i++)
				{
					AddMarkPoint(p4, Points[i], "p" + i);
				}
			}
		}

		public double DA
		{
			get { return fDA; }
		}
		public double A
		{
			get { return fA; }
		}
		public double B
		{
			get { return fB; }
		}
		public double d2
		{
			get { return fd2; }
		}
		public double L
		{
			get { return fL; }
		}
	}
}
