/*
 * Holds an axis-aligned ellipse as a center point, separate x and y radii and a line style. It
 * gives its bounding box, one Ellipse call and a debug text.
 */
namespace uGraphicalObjectsFassade
{
	public class TEllipse : TGraphicalObject
	{
		private uTypes.Point2D fCenterPt;
		private double fradiusX;
		private double fradiusY;

		public TEllipse(uTypes.Point2D CenterPt, double radiusX, double radiusY, Draw2D.LineTypes Style) : base(Style)
		{
			// The point reference is kept as passed, without a clone, so the ellipse shares it
			// with the caller.
			fCenterPt = CenterPt;
			fradiusX = radiusX;
			fradiusY = radiusY;
		}

		public override Draw2D.IBounds Bounds
		{
			get
			{
				uTypes.TBounds bounds = new uTypes.TBounds();
				// The x extent comes from radiusX and the y extent from radiusY. A center of (0,
				// 0) with radiusX 4 and radiusY 2 gives TopLeft (-4, 2) and BottomRight (4, -2).
				bounds.TopLeft.x = fCenterPt.x - fradiusX;
				bounds.TopLeft.y = fCenterPt.y + fradiusY;
				bounds.BottomRight.x = fCenterPt.x + fradiusX;
				bounds.BottomRight.y = fCenterPt.y - fradiusY;
				return bounds;
			}
		}

		/// <summary>
		/// Draw this Ellipse with the current cad application
		/// </summary>
		/// <param name="CadApp"> current cad App reference</param>
		public override void Draw(Draw2D.ICadApplication CadApp)
		{
			base.Draw(CadApp);
			CadApp.Ellipse(fCenterPt, fradiusX, fradiusY);
		}
		
		public override string Debug
		{
			get
			{
				return string.Format("Ellipse at [{0}; {1}]; radiusX: {2}; radiusY: {3}; Style = {4})", 
				                     fCenterPt.x, fCenterPt.y,
				                     fradiusX,
				                     fradiusY,
				                     fStyle);
			}
		}
	}
}
