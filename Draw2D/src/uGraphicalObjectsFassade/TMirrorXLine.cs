using Draw2D;		// Needed for clipping

namespace uGraphicalObjectsFassade
{
	/// <summary>
	/// Line plus its reflection across the vertical axis x = fMirrorXPos. Both are drawn, bounded
	/// and clipped together.
	/// </summary>
	public class TMirrorXLine : TGraphicalObject, Draw2D.IClippable
	{
		private uTypes.Point2D fStartPt;
		private uTypes.Point2D fEndPt;
		private double fMirrorXPos;	// Where is the mirror axis ?
		private uTypes.Point2D fMirrorStartPt = new uTypes.Point2D();
		private uTypes.Point2D fMirrorEndPt = new uTypes.Point2D();

		public override Draw2D.IBounds Bounds
		{
			get
			{
				uTypes.TBounds bounds = new uTypes.TBounds();
				
				// The box starts at the start point and is grown through CheckPt by the other
				// three points.
				bounds.TopLeft = (uTypes.Point2D)fStartPt.Clone();
				bounds.BottomRight = (uTypes.Point2D)fStartPt.Clone();
				uGraphicalObjectsFassade.CheckPt(fEndPt, bounds.TopLeft, bounds.BottomRight);
				uGraphicalObjectsFassade.CheckPt(fMirrorStartPt, bounds.TopLeft, bounds.BottomRight);
				uGraphicalObjectsFassade.CheckPt(fMirrorEndPt, bounds.TopLeft, bounds.BottomRight);
				return bounds;
			}
		}

		public TMirrorXLine(uTypes.Point2D StartPt, uTypes.Point2D EndPt, double MirrorxPos, Draw2D.LineTypes Style) : base(Style)
		{
			fStartPt = (uTypes.Point2D)StartPt.Clone();
			fEndPt = (uTypes.Point2D)EndPt.Clone();
			fMirrorXPos = MirrorxPos;
			// Reflection across the axis: with the axis at 10 and a start x of 4, the mirror x is
			// 10 + (10 - 4) = 16; y stays the same.
			fMirrorStartPt.x = fMirrorXPos + (fMirrorXPos - fStartPt.x);
			fMirrorStartPt.y = fStartPt.y;
			fMirrorEndPt.x = fMirrorXPos + (fMirrorXPos - fEndPt.x);
			fMirrorEndPt.y = fEndPt.y;
		}

		/// <summary>
		/// Draw this line with the current cad Application (MirrorX).
		/// </summary>
		/// <param name="CadApp"> current cad App reference</param>
		public override void Draw(Draw2D.ICadApplication CadApp)
		{
			base.Draw(CadApp);
			CadApp.Line(fStartPt, fEndPt);
			CadApp.Line(fMirrorStartPt, fMirrorEndPt);
		}
		
		public override string Debug
		{
			get
			{
				return string.Format("MirrorXLine : StartPt = [{0}; {1}]; EndPt = [{2}; {3}]; MirrorXPos = [{4}]; MirrorStartPt = [{5}; {6}]; MirrorEndPt = [{7}; {8}]; ",
				                     fStartPt.x, fStartPt.y,
				                     fEndPt.x, fEndPt.y,
				                     fMirrorXPos,
				                     fMirrorStartPt.x, fMirrorStartPt.y,
				                     fMirrorEndPt.x, fMirrorEndPt.y);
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
			TGraphicalCollection returnClippPair = null;
			// The same result object is reused for the second clip, so its values come from that
			// second call.
			calcClipping.TResultLines intersectionPoints = new calcClipping.TResultLines();
			bool drawAdditional;
			IDraw returnValue = null;
			
			if (Draw2D.LineTypes.INVALID != lineStyle)
			{
				// What to do if it is not the line to be deleted !? => Return null
				if(fStyle != lineStyle)
				{
					return null;
				}
			}
			
			// Normal Line:
			// Lets check the drawing of this line ...
			if (calcClipping.calcClipping.LineClipOutside(new uTypes.TLine(fStartPt, fEndPt), region, ref intersectionPoints))
			{
				if (calcClipping.calcClipping.AVAILABLE_L1L2 == intersectionPoints.valid)
				{
					// The original line became two, creating a new Line !
					// We have to return the new pair and to update the current line
					returnClippPair = new TGraphicalCollection(fStyle);
					returnClippPair.Add(new TLine(intersectionPoints.L1.P0, intersectionPoints.L1.P1, fStyle));
					returnClippPair.Add(new TLine(intersectionPoints.L2.P0, intersectionPoints.L2.P1, fStyle));
					returnValue = returnClippPair;
				}
				else
				{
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

					if (0 == intersectionPoints.valid)
					{
						// Clip complete Line => Return empty collection:
						returnClippPair = new TGraphicalCollection(fStyle);
						returnValue = returnClippPair;
					}
				}
			}

			// If we defined a new pair of collections, we have to add the additional mirror line
			// as soon as this is visible by previous calculations. If this is not the case, we
			// have to do this (additional line) after the second CLipping operation.
			drawAdditional = returnClippPair != null;
			
			// MirrorLine:
			// Lets check the drawing of this line ...
			if (calcClipping.calcClipping.LineClipOutside(new uTypes.TLine(fMirrorStartPt, fMirrorEndPt), region, ref intersectionPoints))
			{
				if (calcClipping.calcClipping.AVAILABLE_L1L2 == intersectionPoints.valid)
				{
					// The original line became two, creating a new Line !
					// We have to return the new pair and to update the current line
					if (returnClippPair == null)
					{
						returnClippPair = new TGraphicalCollection(fStyle);
						// Unchanged Original Line has to be added here:
						returnClippPair.Add(new TLine(fStartPt, fEndPt, fStyle));
					}
					// Uses the copies made from the second clip call's results.
					returnClippPair.Add(new TLine(intersectionPoints.L1.P0, intersectionPoints.L1.P1, fStyle));
					returnClippPair.Add(new TLine(intersectionPoints.L2.P0, intersectionPoints.L2.P1, fStyle));
					// Additional Line draw not needed, created by the two lines just updated
					drawAdditional = false;
					returnValue = returnClippPair;
				}
				else
				{
					// Only the mirror is shortened in place; if no collection exists yet, the
					// return stays null and this object keeps both lines.
					if (calcClipping.calcClipping.AVAILABLE_L1 == intersectionPoints.valid)
					{
						fMirrorStartPt = intersectionPoints.L1.P0;
						fMirrorEndPt = intersectionPoints.L1.P1;
					}
					if (calcClipping.calcClipping.AVAILABLE_L2 == intersectionPoints.valid)
					{
						fMirrorStartPt = intersectionPoints.L2.P0;
						fMirrorEndPt = intersectionPoints.L2.P1;
					}

					// The whole mirror line is removed, so only the original line, or its pieces,
					// are returned.
					if (0 == intersectionPoints.valid)
					{
						// Clip complete mirror Line:
						if (returnClippPair == null)
						{
							returnClippPair = new TGraphicalCollection(fStyle);
							// Unchanged Original Line has to be added here:
							returnClippPair.Add(new TLine(fStartPt, fEndPt, fStyle));
						}
						// Mirror line is removed, no additional line draw
						drawAdditional = false;
						returnValue = returnClippPair;
					}
				}
			}
			// Adds the mirror line only when the original produced a collection and the mirror was
			// kept whole or shortened.
			if (drawAdditional)
			{
				returnClippPair.Add(new TLine(fMirrorStartPt, fMirrorEndPt, fStyle));
			}
			return returnValue;
		}
	}
}
