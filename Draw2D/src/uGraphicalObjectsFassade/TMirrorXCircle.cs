/*
 * Holds a circle together with its reflection across the vertical axis x = MirrorXPos, and draws
 * both with the same radius. The mirror center is computed once in the constructor. The bounding
 * box encloses both circles.
 */
using System;

namespace uGraphicalObjectsFassade
{
	public class TMirrorXCircle : TGraphicalObject
	{
		private uTypes.Point2D fCenterPt;
		/// <summary>
		/// The point is created with the field, so the constructor only has to fill its x and y.
		/// </summary>
		private uTypes.Point2D fMirrorCenterPt = new uTypes.Point2D();
		private double fRadius;
		private double fMirrorXPos;

		public override Draw2D.IBounds Bounds
		{
			get
			{
				uTypes.TBounds bounds = new uTypes.TBounds();
				
				// The box spans both centers, widened by the radius on every side. Center (1, 0),
				// radius 1 and axis x = 3 put the mirror center at (5, 0), giving x from 0 to 6
				// and y from -1 to 1.
				bounds.TopLeft.x = Math.Min(fCenterPt.x, fMirrorCenterPt.x) - fRadius;
				bounds.TopLeft.y = Math.Max(fCenterPt.y, fMirrorCenterPt.y) + fRadius;
				bounds.BottomRight.x = Math.Max(fCenterPt.x, fMirrorCenterPt.x) + fRadius;
				bounds.BottomRight.y = Math.Min(fCenterPt.y, fMirrorCenterPt.y) - fRadius;
				return bounds;
			}
		}

		public TMirrorXCircle(uTypes.Point2D CenterPt, double radius, double MirrorXPos, Draw2D.LineTypes Style) : base(Style)
		{
			fCenterPt = CenterPt;
			fRadius = radius;
			fMirrorXPos = MirrorXPos;
			// The mirror center lies as far beyond the axis as the center lies before it. Axis 3
			// and center x 1 give 3 + (3 - 1) = 5, while y stays unchanged.
			fMirrorCenterPt.x = fMirrorXPos + (fMirrorXPos - CenterPt.x);
			fMirrorCenterPt.y = CenterPt.y;
		}

		/// <summary>
		/// Draw this circle with the current cad Application (MirrorX).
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
				return string.Format("MirrorXCircle : CenterPt = [{0}; {1}]; Radius = {2}; MirrorXPos = {3}; MirrorCenterPt = [{4}; {5}]",
				                     fCenterPt.x, fCenterPt.y,
				                     fRadius,
				                     fMirrorXPos,
				                     fMirrorCenterPt.x, fMirrorCenterPt.y);
			}
		}
	}
}
