using System;

using Draw2D;		// Needed for clipping

namespace uGraphicalObjectsFassade
{
	/// <summary>
	/// Arc plus its reflection across the vertical axis x = fMirrorXPos, built from angles, from a
	/// center with start and end points, or from three points.
	/// </summary>
	public class TMirrorXArc : TGraphicalObject, Draw2D.IClippable
	{
		private uTypes.Point2D fCenterPt;		// Where is the center of the arc ?
		private double fRadius;
		private double fStartAngle;
		private double fEndAngle;
		private double fMirrorStartAngle;
		private double fMirrorEndAngle;
		private uTypes.Point2D fStartPt;
		private uTypes.Point2D fEndPt;
		private uTypes.Point2D fPt1;
		private uTypes.Point2D fPt2;
		private uTypes.Point2D fPt3;

		private uTypes.Point2D fMirrorCenterPt = new uTypes.Point2D();
		private double fMirrorXPos;	// Where is the mirror axis ?

		public override Draw2D.IBounds Bounds
		{
			get
			{
				uTypes.TBounds bounds = new uTypes.TBounds();
				
				// The box covers both full circles and ignores the angles.
				bounds.TopLeft.x = Math.Min(fCenterPt.x, fMirrorCenterPt.x) - fRadius;
				bounds.TopLeft.y = Math.Max(fCenterPt.y, fMirrorCenterPt.y) + fRadius;
				bounds.BottomRight.x = Math.Max(fCenterPt.x, fMirrorCenterPt.x) + fRadius;
				bounds.BottomRight.y = Math.Min(fCenterPt.y, fMirrorCenterPt.y) - fRadius;
				return bounds;
			}
		}

		public TMirrorXArc(uTypes.Point2D CenterPt, double radius, double StartAngle, double EndAngle, double MirrorXPos, Draw2D.LineTypes Style) : base(Style)
		{
			fCenterPt = (uTypes.Point2D)CenterPt.Clone();
			fRadius = radius;
			fStartAngle = StartAngle;
			fEndAngle = EndAngle;
			fMirrorXPos = MirrorXPos;
			fMirrorCenterPt.x = fMirrorXPos + (fMirrorXPos - CenterPt.x);
			fMirrorCenterPt.y = CenterPt.y;
			// Reflecting across a vertical axis maps angle a to pi - a and reverses the direction,
			// so start and end are swapped. Start 0 and end pi/2 give a mirror running from pi/2
			// to pi.
			fMirrorStartAngle = Math.PI - EndAngle;
			fMirrorEndAngle = Math.PI - StartAngle;
		}

		public TMirrorXArc(uTypes.Point2D CenterPt, uTypes.Point2D StartPt, uTypes.Point2D EndPt, double MirrorXPos, Draw2D.LineTypes Style) : base(Style)
		{
			fCenterPt = (uTypes.Point2D)CenterPt.Clone();
			// The radius is taken from the start point only; the end point only sets the angle.
			fRadius = Math.Sqrt(Math.Pow(StartPt.x - CenterPt.x, 2) + Math.Pow(StartPt.y - CenterPt.y, 2));
			fStartAngle = Math.Atan2(StartPt.y - CenterPt.y, StartPt.x - CenterPt.x);
			fEndAngle = Math.Atan2(EndPt.y - CenterPt.y, EndPt.x - CenterPt.x);

			// Additional values :
			fStartPt = (uTypes.Point2D)StartPt.Clone();
			fEndPt = (uTypes.Point2D)EndPt.Clone();
			
			fMirrorXPos = MirrorXPos;
			fMirrorCenterPt.x = fMirrorXPos + (fMirrorXPos - CenterPt.x);
			fMirrorCenterPt.y = CenterPt.y;
			fMirrorStartAngle = Math.PI - fEndAngle;
			fMirrorEndAngle = Math.PI - fStartAngle;
		}

		/// <summary>
		/// Leaves everything except the center allocation to CreateFrom3Pts.
		/// </summary>
		protected TMirrorXArc(Draw2D.LineTypes Style) : base(Style)
		{
			fCenterPt = new uTypes.Point2D();

			// Radius, Start- and Endangle, and Mirrorcenter and Mirrorangles are set in certain derived functions,
			// as they may not be calculated here, or are not used:
		}

		public static TMirrorXArc CreateFrom3Pts(uTypes.Point2D pt1, uTypes.Point2D pt2, uTypes.Point2D pt3, double MirrorXPos, Draw2D.LineTypes Style)
		{
			TMirrorXArc arc = new TMirrorXArc(Style);
			
			// The three points are kept by reference, not cloned, unlike TArc.CreateFrom3Pts.
			arc.fPt1 = pt1;
			arc.fPt2 = pt2;
			arc.fPt3 = pt3;
			
			// Note: Z Values may currently be ignored, so we calculate in a plane
			if (false == calcUnit.calcUnit.CalcArcParams(pt1.x, pt1.y,
			                                             pt2.x, pt2.y,
			                                             pt3.x, pt3.y,
			                                             arc.fCenterPt, ref arc.fRadius, ref arc.fStartAngle, ref arc.fEndAngle))
			{
				throw new Exception("TMirrorXArc.CreateFrom3Pts error: TMirrorXArc calculation not possible !");
			}
			arc.fMirrorXPos = MirrorXPos;
			arc.fMirrorCenterPt.x = arc.fMirrorXPos + (arc.fMirrorXPos - arc.fCenterPt.x);
			arc.fMirrorCenterPt.y = arc.fCenterPt.y;
			arc.fMirrorStartAngle = Math.PI - arc.fEndAngle;
			arc.fMirrorEndAngle = Math.PI - arc.fStartAngle;
			return arc;
		}

		/// <summary>
		/// Draw this arc with the current cad Application (MirrorX).
		/// </summary>
		/// <param name="CadApp"> current cad App reference</param>
		public override void Draw(Draw2D.ICadApplication CadApp)
		{
			base.Draw(CadApp);
			CadApp.Arc(fCenterPt, fRadius, fStartAngle, fEndAngle);
			CadApp.Arc(fMirrorCenterPt, fRadius, fMirrorStartAngle, fMirrorEndAngle);
		}
		
		public override string Debug
		{
			get
			{
				return string.Format("MirrorXArc : CenterPt = [{0}; {1}]; Radius = {2}; MirrorXPos = {3}; MirrorCenterPt = [{4}; {5}]",
				                     fCenterPt.x, fCenterPt.y,
				                     fRadius,
				                     fMirrorXPos,
				                     fMirrorCenterPt.x, fCenterPt.y);
			}
		}
		
		/// <summary>
		/// Never trims. It returns an empty collection (delete) when the combined box of both arcs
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
