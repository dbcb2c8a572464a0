/*
 * Stores an ordered list of cloned points and draws it as an open polyline, one line per
 * consecutive pair. The polygon subclass adds a closing segment from the last point back to the
 * first. Both share the protected point list and the bounds computed over it.
 */
using System;
using System.Collections.Generic;

namespace uGraphicalObjectsFassade
{
	public class TPolyLine : TGraphicalObject
	{
		/// <summary>
		/// Only the constructor fills this, with clones. TPolygon reads it directly to close the
		/// shape.
		/// </summary>
		protected List<uTypes.Point2D> points;

		public override Draw2D.IBounds Bounds
		{
			get
			{
				// This stays null until the first point is seen, so an empty list returns null
				// bounds. The first point seeds both corners, and CheckPt widens them for each
				// later point.
				uTypes.TBounds bounds = null;
				foreach (uTypes.Point2D iter in this.points)
				{
					if (null == bounds)
					{
						bounds = new uTypes.TBounds();
						bounds.TopLeft.x = iter.x;
						bounds.TopLeft.y = iter.y;
						bounds.BottomRight.x = iter.x;
						bounds.BottomRight.y = iter.y;
					}
					else
					{
						//evaluate boundaries and compare old ones:
						uGraphicalObjectsFassade.CheckPt( iter, bounds.TopLeft, bounds.BottomRight);
					}
				}
				return bounds;
			}
		}
		
		public TPolyLine(List<uTypes.Point2D> points, Draw2D.LineTypes Style) : base(Style)
		{
			this.points = new List<uTypes.Point2D>();
			foreach (uTypes.Point2D pt in points)
			{
				this.points.Add((uTypes.Point2D)pt.Clone());
			}
		}

		/// <summary>
		/// Draw the polyline.
		/// </summary>
		/// <param name="CadApp">current cad App reference</param>
		public override void Draw(Draw2D.ICadApplication CadApp)
		{
			base.Draw(CadApp);
			// Holds the previous point, so n points give n - 1 lines. A single point or an empty
			// list draws nothing.
			uTypes.Point2D last = null;
			foreach (uTypes.Point2D iter in points)
			{
				if (last != null)
				{
					CadApp.Line(last, iter);
				}
				last = iter;
			}
		}

		public override string Debug
		{
			get
			{
				// Reading points[0] makes this throw ArgumentOutOfRangeException for an empty
				// list.
				return string.Format("PolyLine start at [{0}; {1}]; total number of points = {2} )",
				                     points[0].x, points[0].y,
				                     points.Count);
			}
		}
	}

	public class TPolygon : TPolyLine
	{
		public TPolygon(List<uTypes.Point2D> points, Draw2D.LineTypes Style) : base(points, Style)
		{
		}

		/// <summary>
		/// Draw the polygon.
		/// </summary>
		/// <param name="CadApp">current cad App reference</param>
		public override void Draw(Draw2D.ICadApplication CadApp)
		{
			// The polyline drawing runs first and draws n - 1 segments. The closing line that
			// follows brings the total to n, so a triangle of 3 points gives 3 lines.
			base.Draw(CadApp);
			
			// Last Line draw is our closure of the polygon
			CadApp.Line(points[0], points[points.Count - 1]);
		}
		
		public override string Debug
		{
			get
			{
				return string.Format("Polygon start at [{0}; {1}]; total number of points = {2} )",
				                     points[0].x, points[0].y,
				                     points.Count);
			}
		}
	}
}
