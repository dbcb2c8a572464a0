/*
 * Holds a circle together with its reflection across the horizontal axis y = MirrorYPos, and draws
 * both with the same radius. The mirror center is computed once in the constructor. The bounding
 * box encloses both circles.
 */
using System;

namespace uGraphicalObjectsFassade
{
	public class TMirrorYCircle : TGraphicalObject
	{
		private uTypes.Point2D fCenterPt;
		private uTypes.Point2D fMirrorCenterPt = new uTypes.Point2D();
		private double fRadius;
		private double fMirrorYPos;

		public override Draw2D.IBounds Bounds
		{
			get
			{
				uTypes.TBounds bounds = new uTypes.TBounds();
				
				// Both centers share x, so the x range is center.x ± radius. The y range runs from
				// the lower center minus the radius to the higher center plus the radius.
				bounds.TopLeft.x = Math.Min(fCenterPt.x, fMirrorCenterPt.x) - fRadius;
				bounds.TopLeft.y = Math.Max(fCenterPt.y, fMirrorCenterPt.y) + fRadius;
				bounds.BottomRight.x = Math.Max(fCenterPt.x, fMirrorCenterPt.x) + fRadius;
				bounds.BottomRight.y = Math.Min(fCenterPt.y, fMirrorCenterPt.y) - fRadius;
				return bounds;
			}
		}

		public TMirrorYCircle(uTypes.Point2D CenterPt, double radius, double MirrorYPos, Draw2D.LineTypes Style) : base(Style)
		{
			fCenterPt = CenterPt;
			fRadius = radius;
			fMirrorYPos = MirrorYPos;
			fMirrorCenterPt.x = CenterPt.x;
			// The y value is reflected and x is kept. Axis 2 and center y 5 give 2 + (2 - 5) = -1.
			fMirrorCenterPt.y = fMirrorYPos + (fMirrorYPos - CenterPt.y);
		}

		/// <summary>
		/// Draw this circle with the current cad Application (MirrorY).
		/// </summary>
		/// <param name="CadApp"> current cad App reference</param>
		public override void Draw(Draw2D.ICadApplication CadApp)
		{
			base.Draw(CadApp);
			CadApp.Circle(fCenterPt, fRadius);
			CadApp.Circle(fMirrorCenterPt, fRadius);
		}
		
		public override string Debug
		{
			get
			{
				return string.Format("MirrorYCircle : CenterPt = [{0}; {1}]; Radius = {2}; MirrorYPos = {3}; MirrorCenterPt = [{4}; {5}]",
				                     fCenterPt.x, fCenterPt.y,
				                     fRadius,
				                     fMirrorYPos,
				                     fMirrorCenterPt.x, fMirrorCenterPt.y);
			}
		}
	}
}
