using System;

using Draw2D;		// Needed for clipping

namespace uGraphicalObjectsFassade
{
	/// <summary>
	/// Straight line segment that can be trimmed against a clipping region.
	/// </summary>
	public class TLine : TGraphicalObject, Draw2D.IClippable
	{
		private uTypes.Point2D fStartPt;
		private uTypes.Point2D fEndPt;

		public TLine(uTypes.Point2D StartPt, uTypes.Point2D EndPt, Draw2D.LineTypes Style) : base(Style)
		{
			// Endpoints are cloned so later changes to the caller's points do not move this line.
			fStartPt = (uTypes.Point2D)StartPt.Clone();
			fEndPt = (uTypes.Point2D)EndPt.Clone();
		}

		public override Draw2D.IBounds Bounds
		{
			get
			{
				uTypes.TBounds bounds = new uTypes.TBounds();
				// Y grows upward here: TopLeft takes the larger y and BottomRight the smaller one.
				bounds.TopLeft.x = Math.Min(fStartPt.x, fEndPt.x);
				bounds.TopLeft.y = Math.Max(fStartPt.y, fEndPt.y);
				bounds.BottomRight.x = Math.Max(fStartPt.x, fEndPt.x);
				bounds.BottomRight.y = Math.Min(fStartPt.y, fEndPt.y);
				return bounds;
			}
		}


		/// <summary>
		/// Draw this line with the current cad application
		/// </summary>
		/// <param name="CadApp"> current cad App reference</param>
		public override void Draw(Draw2D.ICadApplication CadApp)
		{
			base.Draw(CadApp);
			CadApp.Line(fStartPt, fEndPt);
		}
		
		public override string Debug
		{
			get
			{
				return string.Format("Line([{0}; {1}];[{2}; {3}]; Style: {4})", 
				                     fStartPt.x, fStartPt.y,
				                     fEndPt.x, fEndPt.y,
				                     fStyle);
			}
		}
		
		/// <summary>
		/// Clipping function to clipp this line to region, and with style
		/// lineStyle if not LineTypes.INVALID. 
		/// </summary>
		/// <param name="region">Region used for clipping</param>
		/// <param name="lineStyle">Specify the line style (bevel, broken, ...) 
		/// used for clipping to avoid unwanted clipping on objects that have to 
		/// remain. If this is LineTypes.INVALID, this last specification is 
		/// ingnored.</param>
		public Draw2D.IDraw Clip(Draw2D.IRect region, Draw2D.LineTypes lineStyle)
		{
			IDraw returnClippPair = null;
			calcClipping.TResultLines intersectionPoints = new calcClipping.TResultLines();
			
			returnClippPair = null;
			// When a style filter is given, lines of any other style are never touched.
			if (LineTypes.INVALID != lineStyle)
			{
				// What to do if it is not the line to be deleted !? => Return null
				if(fStyle != lineStyle)
				{
					return null;
				}
			}

			// Lets check the drawing of this line ...
			if (calcClipping.calcClipping.LineClipOutside(new uTypes.TLine(fStartPt, fEndPt), region, ref intersectionPoints))
			{
				// A valid value of 3 means both L1 and L2 hold surviving pieces, so this line is
				// replaced by two new ones.
				if (calcClipping.calcClipping.AVAILABLE_L1L2 == intersectionPoints.valid)
				{
					// The original line became two, creating a new Line !
					// We have to return the new pair and to update the current line
					TGraphicalCollection newGraphPair = new TGraphicalCollection(fStyle);
					newGraphPair.Add(new TLine(intersectionPoints.L1.P0, intersectionPoints.L1.P1, fStyle));
					newGraphPair.Add(new TLine(intersectionPoints.L2.P0, intersectionPoints.L2.P1, fStyle));
					
					returnClippPair = newGraphPair;
				}
				else
				{
					// A valid value of 1 or 2 means a single piece survives, held in L1 or L2;
					// this line is shortened in place and null is returned.
					if (calcClipping.calcClipping.AVAILABLE_L1 == intersectionPoints.valid)
					{
						fStartPt = intersectionPoints.L1.P0;
						fEndPt = intersectionPoints.L1.P1;
					}
					if (calcClipping.calcClipping.AVAILABLE_L2 == intersectionPoints.valid)
					{
						fStartPt = intersectionPoints.L2.P0;
						fEndPt = intersectionPoints.L2.P1;
					}

					// A valid value of 0 with a true result means nothing survives.
					if (0 == intersectionPoints.valid)
					{
						// Clip complete Line => Return empty collection:
						returnClippPair = new TGraphicalCollection(fStyle);
					}
				}
			}
			return returnClippPair;
		}
	}
}
