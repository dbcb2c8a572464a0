using System;

using Draw2D;		// Needed for clipping

namespace uGraphicalObjectsFassade
{
	/// <summary>
	/// Circular arc built from angles, from a center with start and end points, or from three
	/// points.
	/// </summary>
	public class TArc : TGraphicalObject, Draw2D.IClippable
	{
		private uTypes.Point2D fCenterPt;
		private double fRadius;
		private double fStartAngle;
		private double fEndAngle;
		private TArcKind fKind;
		private uTypes.Point2D fStartPt;
		private uTypes.Point2D fEndPt;
		private uTypes.Point2D fPt1;
		private uTypes.Point2D fPt2;
		private uTypes.Point2D fPt3;

		public TArc(uTypes.Point2D CenterPt, double radius, double StartAngle, double EndAngle, Draw2D.LineTypes Style) : base(Style)
		{
			// fKind picks how Bounds is computed; only Arc3Pts uses the three stored points.
			fKind = TArcKind.ArcNormal;
			fCenterPt = (uTypes.Point2D)CenterPt.Clone();
			fRadius = radius;
			fStartAngle = StartAngle;
			fEndAngle = EndAngle;
		}

		public TArc(uTypes.Point2D CenterPt, uTypes.Point2D StartPt, uTypes.Point2D EndPt, Draw2D.LineTypes Style) : base(Style)
		{
			fKind = TArcKind.ArcCpSpEp;
			fCenterPt = (uTypes.Point2D)CenterPt.Clone();
			// The radius is taken from the start point only. The end point sets the angle alone,
			// so it need not lie on the circle.
			fRadius = Math.Sqrt(Math.Pow(StartPt.x - CenterPt.x, 2) + Math.Pow(StartPt.y - CenterPt.y, 2));
			// Atan2 gives radians in (-pi; pi]. A start point at (0; 1) around center (0; 0) gives
			// pi/2.
			fStartAngle = Math.Atan2(StartPt.y - CenterPt.y, StartPt.x - CenterPt.x);
			fEndAngle = Math.Atan2(EndPt.y - CenterPt.y, EndPt.x - CenterPt.x);
			
			// Additional values :
			fStartPt = (uTypes.Point2D)StartPt.Clone();
			fEndPt = (uTypes.Point2D)EndPt.Clone();
		}

		/// <summary>
		/// Leaves the kind, radius and angles at default values; the factory must set them before
		/// the arc is used.
		/// </summary>
		protected TArc(Draw2D.LineTypes Style) : base(Style)
		{
			fCenterPt = new uTypes.Point2D();

			// Kind, Radius, Start- and Endangle are set in derived (createFrom...) functions,
			// as they may not be calculated directly here, or are not used
		}

		/// <summary>
		/// Throws when CalcArcParams fails, for example with three collinear points.
		/// </summary>
		public static TArc CreateFrom3Pts(uTypes.Point2D pt1, uTypes.Point2D pt2, uTypes.Point2D pt3, Draw2D.LineTypes Style)
		{
			TArc arc = new TArc(Style);
			
			arc.fKind = TArcKind.Arc3Pts;
			arc.fPt1 = (uTypes.Point2D)pt1.Clone();
			arc.fPt2 = (uTypes.Point2D)pt2.Clone();
			arc.fPt3 = (uTypes.Point2D)pt3.Clone();
			
			// Note: Z Values may currently be ignored, so we calculate in a plane
			if (false == calcUnit.calcUnit.CalcArcParams(pt1.x, pt1.y,
			                                             pt2.x, pt2.y,
			                                             pt3.x, pt3.y,
			                                             arc.fCenterPt, ref arc.fRadius, ref arc.fStartAngle, ref arc.fEndAngle))
			{
				throw new Exception("TArc.CreateFrom3Pts error: Arc calculation not possible !");
			}
			return arc;
		}

		public override Draw2D.IBounds Bounds
		{
			get
			{
				uTypes.TBounds bounds = new uTypes.TBounds();
				
				if (fKind == TArcKind.Arc3Pts)
				{
					// For three-point arcs the box covers only the three given points, so a bulge
					// between them can extend past it.
					bounds.TopLeft.x = Math.Min(fPt1.x, Math.Min(fPt2.x, fPt3.x));
					bounds.TopLeft.y = Math.Max(fPt1.y, Math.Max(fPt2.y, fPt3.y));
					bounds.BottomRight.x = Math.Max(fPt1.x, Math.Max(fPt2.x, fPt3.x));
					bounds.BottomRight.y = Math.Min(fPt1.y, Math.Min(fPt2.y, fPt3.y));
				}
				else
				{
					// Other arcs use the box of the full circle, whatever angles the arc actually
					// spans.
					bounds.TopLeft.x = fCenterPt.x - fRadius;
					bounds.TopLeft.y = fCenterPt.y + fRadius;
					bounds.BottomRight.x = fCenterPt.x + fRadius;
					bounds.BottomRight.y = fCenterPt.y - fRadius;
				}
				return bounds;
			}
		}

		/// <summary>
		/// Draw this Arc with the current cad application
		/// </summary>
		/// <param name="CadApp"> current cad App reference</param>
		public override void Draw(Draw2D.ICadApplication CadApp)
		{
			base.Draw(CadApp);
			CadApp.Arc(fCenterPt, fRadius, fStartAngle, fEndAngle);
		}
		
		public override string Debug
		{
			get
			{
				return string.Format("Arc at [{0}; {1}]; Radius: {2}; StartAngle: {3}°; EndAngle: {4}°; Style = {5})",
				                     fCenterPt.x, fCenterPt.y,
				                     fRadius,
				                     calcUnit.calcUnit.Grad(fStartAngle),
				                     calcUnit.calcUnit.Grad(fEndAngle),
				                     fStyle);
			}
		}
		
		/// <summary>
		/// Never trims the arc. It returns an empty collection (delete) only when the arc's box
		/// lies completely inside the region, and null (keep) otherwise.
		/// </summary>
		public Draw2D.IDraw Clip(Draw2D.IRect region, Draw2D.LineTypes lineStyle)
		{
			IDraw returnClippPair = null;
			
			// We draw a block of lines => If there is any part outside, we simply delete it,
			// besides if a clipping of an other line style is requested
			if (LineTypes.INVALID != lineStyle)
			{
				// What to do if it is not the line to be deleted !? => Return null
				if(fStyle != lineStyle)
				{
					return null;
				}
			}
			
			Draw2D.IBounds bounds = this.Bounds;
			// Bounds are available for all arcs!
			// So we can use this:
			if (
				(region.TopLeft.x <= bounds.TopLeft.x) &&
				(region.TopLeft.y >= bounds.TopLeft.y) &&
				(bounds.BottomRight.x <= region.BottomRight.x) &&
				(bounds.BottomRight.y >= region.BottomRight.y))
			{
				/* No clipping is possible, but we delete */
				returnClippPair = new TGraphicalCollection(fStyle);
			}
			return returnClippPair;
		}
	}
}
