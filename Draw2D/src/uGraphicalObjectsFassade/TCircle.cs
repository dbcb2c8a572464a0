/*
 * Holds a circle as a cloned center point, a radius and a line style, and reports its bounding box
 * and a debug text. Drawing lets the base class act on the cad application first, then asks it for
 * one circle.
 */
namespace uGraphicalObjectsFassade
{
	public class TCircle : TGraphicalObject
	{
		private uTypes.Point2D fCenterPt;
		private double fradius;

		public TCircle(uTypes.Point2D CenterPt, double radius, Draw2D.LineTypes Style) : base(Style)
		{
			fCenterPt = (uTypes.Point2D)CenterPt.Clone();
			fradius = radius;
		}

		public override Draw2D.IBounds Bounds
		{
			get
			{
				uTypes.TBounds bounds = new uTypes.TBounds();
				// The box treats y as growing upward, so TopLeft takes center.y + radius. A center
				// of (2, 3) with radius 1 gives TopLeft (1, 4) and BottomRight (3, 2).
				bounds.TopLeft.x = fCenterPt.x - fradius;
				bounds.TopLeft.y = fCenterPt.y + fradius;
				bounds.BottomRight.x = fCenterPt.x + fradius;
				bounds.BottomRight.y = fCenterPt.y - fradius;
				return bounds;
			}
		}


		/// <summary>
		/// Draw this circle with the current cad application
		/// </summary>
		/// <param name="CadApp"> current cad App reference</param>
		public override void Draw(Draw2D.ICadApplication CadApp)
		{
			base.Draw(CadApp);
			CadApp.Circle(fCenterPt, fradius);
		}
		
		public override string Debug
		{
			get
			{
				return string.Format("Circle at [{0}; {1}]; Radius: {2}; Style: {3})", 
				                     fCenterPt.x, fCenterPt.y,
				                     fradius,
				                     fStyle);
			}
		}
	}
}
