/*
 * Holds an axis-aligned rectangle given by two opposite corners in any order. It draws four lines
 * through those corners and the two corners formed by swapping their y values.
 */
using System;

namespace uGraphicalObjectsFassade
{
	public class TRectAngle : TGraphicalObject
	{
		private uTypes.Point2D fEdge1;
		private uTypes.Point2D fEdge2;

		public override Draw2D.IBounds Bounds
		{
			get
			{
				uTypes.TBounds bounds = new uTypes.TBounds();
				// Min and Max make the box independent of which corners were given. The corners
				// (4, 1) and (0, 3) yield TopLeft (0, 3) and BottomRight (4, 1).
				bounds.TopLeft.x = Math.Min(fEdge1.x, fEdge2.x);
				bounds.TopLeft.y = Math.Max(fEdge1.y, fEdge2.y);
				bounds.BottomRight.x = Math.Max(fEdge1.x, fEdge2.x);
				bounds.BottomRight.y = Math.Min(fEdge1.y, fEdge2.y);
				return bounds;
			}
		}

		public TRectAngle(uTypes.Point2D Edge1, uTypes.Point2D Edge2, Draw2D.LineTypes Style) : base(Style)
		{
			// The corner references are stored as passed, not cloned.
			fEdge1 = Edge1;
			fEdge2 = Edge2;
		}

		/// <summary>
		/// Draw this rectangle with the current cad application
		/// </summary>
		/// <param name="CadApp"> current cad App reference</param>
		public override void Draw(Draw2D.ICadApplication CadApp)
		{
			base.Draw(CadApp);
			
			// Calculation
			uTypes.Point2D pt1 = new uTypes.Point2D();
			uTypes.Point2D pt2 = new uTypes.Point2D();
			uTypes.Point2D pt3 = new uTypes.Point2D();
			uTypes.Point2D pt4 = new uTypes.Point2D();
			
			// pt1 and pt3 become the stored corners themselves, while pt2 and pt4 mix their
			// coordinates. Corners (0, 0) and (4, 3) give (0, 3) and (4, 0), and the four lines
			// trace the outline in that order.
			pt1 = fEdge1;
			pt2.x = fEdge1.x; pt2.y = fEdge2.y;
			pt3 = fEdge2;
			pt4.x = fEdge2.x; pt4.y = fEdge1.y;
			
			CadApp.Line(pt1, pt2);
			CadApp.Line(pt2, pt3);
			CadApp.Line(pt3, pt4);
			CadApp.Line(pt4, pt1);
		}
		
		public override string Debug
		{
			get
			{
				return string.Format("RectAngle : Edge1 = [{0}; {1}]; Edge2 = [{2}; {3}]",
				                     fEdge1.x, fEdge1.y,
				                     fEdge2.x, fEdge2.y);
			}
		}
	}
}
