/*
 * Holds an elliptical arc as a center, x and y radii and start and end angles, all handed
 * unchanged to the cad application's EllipseArc call. Its bounding box is that of the whole
 * ellipse, so it can be larger than the drawn arc.
 */
namespace uGraphicalObjectsFassade
{
	public class TEllipseArc : TGraphicalObject
	{
		private uTypes.Point2D fCenterPt;
		private double fradiusX;
		private double fradiusY;
		/// <summary>
		/// Debug passes both angles through calcUnit.Grad before printing them with a degree sign.
		/// </summary>
		private double fStartAngle;
		private double fEndAngle;

		public TEllipseArc(uTypes.Point2D CenterPt, double radiusX, double radiusY, double StartAngle, double EndAngle, Draw2D.LineTypes Style) : base(Style)
		{
			// The center point is stored as passed, not cloned.
			fCenterPt = CenterPt;
			fradiusX = radiusX;
			fradiusY = radiusY;
			fStartAngle = StartAngle;
			fEndAngle = EndAngle;
		}

		public override Draw2D.IBounds Bounds
		{
			get
			{
				uTypes.TBounds bounds = new uTypes.TBounds();
				// The angles are ignored here: the box covers the full ellipse, with TopLeft
				// holding the larger y.
				bounds.TopLeft.x = fCenterPt.x - fradiusX;
				bounds.TopLeft.y = fCenterPt.y + fradiusY;
				bounds.BottomRight.x = fCenterPt.x + fradiusX;
				bounds.BottomRight.y = fCenterPt.y - fradiusY;
				return bounds;
			}
		}

		/// <summary>
		/// Draw this Ellipsearc with the current cad application
		/// </summary>
		/// <param name="CadApp"> current cad App reference</param>
		public override void Draw(Draw2D.ICadApplication CadApp)
		{
			base.Draw(CadApp);
			CadApp.EllipseArc(fCenterPt, fradiusX, fradiusY, fStartAngle, fEndAngle);
		}

		public override string Debug
		{
			get
			{
				return string.Format("EllipseArc at [{0}; {1}]; radiusX: {2}; radiusY: {3}; StartAngle: {4}°; EndAngle: {5}°; Style = {6})",
				                     fCenterPt.x, fCenterPt.y,
				                     fradiusX,
				                     fradiusY,
				                     calcUnit.calcUnit.Grad(fStartAngle),
				                     calcUnit.calcUnit.Grad(fEndAngle),
				                     fStyle);
			}
		}
	}
}
