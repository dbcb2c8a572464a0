using Draw2D;
using uTypes;

namespace calcClipping
{
	// --------------------------------------------------------------------------------
	// Hilfsdefinitionen und zugehörige Rechenroutinen
	//
	class calcClipping
	{
		// Hilfsfunktionen
		//
		// Bits used in ComputeOutCode()                                       
		public const int INSIDE = 0; // 0000  
		public const int LEFT = 1;   // 0001  
		public const int RIGHT = 2;  // 0010  
		public const int BOTTOM = 4; // 0100  
		public const int TOP = 8;    // 1000  

		/// <summary>
		/// Flags of resultLines.valid; 3 means both outer pieces exist.
		/// </summary>
		public const int AVAILABLE_L1   = 1;
		public const int AVAILABLE_L2   = 2;
		public const int AVAILABLE_L1L2 = AVAILABLE_L1 + AVAILABLE_L2;
		// --------------------------------------------------------------------------------
		public static bool PointsAreEqual(IPoint2D P0, IPoint2D P1)
		{
			return ((P0.x == P1.x) && (P0.y == P1.y));
		} // bool PointsAreEqual()

		// --------------------------------------------------------------------------------
		public static int ComputeOutCode(IPoint2D p, IRect clip)
		{
			// The y axis points up here: TopLeft.y is the top edge and BottomRight.y the bottom
			// edge.
			int OutCode = INSIDE;  // initialised as being inside of clip window 
                                             
			if (p.x < clip.TopLeft.x )          // to the left of clip window 
				OutCode |= LEFT; 
			else if (p.x > clip.BottomRight.x ) // to the right of clip window 
				OutCode |= RIGHT; 
			
			if (p.y < clip.BottomRight.y )     // below the clip window 
				OutCode |= BOTTOM; 
			else if (p.y > clip.TopLeft.y )     // above the clip window 
				OutCode |= TOP; 
                                             
			return OutCode; 
		} // int ComputeOutCode()

		// Cohen-Sutherland-Clipping (7.12 Datenmanipulation in Computergrafik und Geometrisches Modellieren
		// Th._Theussl  / E._Gröller 2. Auflage)
		//
		// resultLines.valid:
		//            # 1 -> L1 (Stück vor p0) vorhanden
		//            # 2 -> L2 (Stück nach p1) vorhanden
		//            # 3 -> L1 und L2 vorhanden
		//
		public static bool LineClipOutside(TLine line, IRect clip,   ref TResultLines resultLines)
		{
			bool	isOutside;
            int     Outcode0, Outcode1;
			uTypes.TLine		lineHelper = new uTypes.TLine();
			Point2D	clippedPnt = new Point2D();

			// Initialize Result 
			resultLines.valid = 0;
			resultLines.L1 = new TLine();
			resultLines.L2 = new TLine();

			// A copy is clipped, so the caller's line endpoints keep their original values.
			lineHelper = new uTypes.TLine( line.P0, line.P1);

			bool accept = false; 
                              
			// compute outcodes for P0, P1, and whatever point lies outside the clip rectangle 
			Outcode0 = ComputeOutCode(lineHelper.P0, clip); 
			Outcode1 = ComputeOutCode(lineHelper.P1, clip); 
			while (true)
			{ 
                // Both inside: the current segment is the visible part.
                if ((Outcode0 | Outcode1) == INSIDE)
                { // logisches ODER von Outcode0 und Outcode1
					accept = true; 
					break; 
				} 
                else if ((Outcode0 & Outcode1) != 0)
                { // logisches UND
					break; 
				}
				else
				{ // failed both tests, so calculate the line segment to clip 
					// from an outside point to an intersection with clip edge 
					int code = Outcode1; // take the endpoint that lies outside the clipping rect
					// Clip the outside endpoint first; P0 has priority when both are outside.
					if(Outcode0 != INSIDE)
					{
						code = Outcode0; 
					}

					// Now find the intersection point;
					// use formulas y = y0 + slope * (x - x0), x = x0 + (1/slope)*(y - y0) 
					if((code & TOP) != 0)
					{
						// point is above the clip rectangle
						clippedPnt.x = lineHelper.P0.x + (lineHelper.P1.x - lineHelper.P0.x) * (clip.TopLeft.y - lineHelper.P0.y)/(lineHelper.P1.y - lineHelper.P0.y);
					    clippedPnt.y = clip.TopLeft.y; 
					} 
                    else if ((code & BOTTOM) != 0)
                    {
                        // point is below the clip rectangle
						clippedPnt.x = lineHelper.P0.x + (lineHelper.P1.x - lineHelper.P0.x) * (clip.BottomRight.y - lineHelper.P0.y)/(lineHelper.P1.y - lineHelper.P0.y);
						clippedPnt.y = clip.BottomRight.y; 
					}
                    else if ((code & RIGHT) != 0)
                    {
                        // point is to the right of the clip rectangle
					    clippedPnt.y = lineHelper.P0.y + (lineHelper.P1.y - lineHelper.P0.y) * (clip.BottomRight.x - lineHelper.P0.x)/(lineHelper.P1.x - lineHelper.P0.x); 
					    clippedPnt.x = clip.BottomRight.x; 
					}
                    else if ((code & LEFT) != 0)
                    {
                        // westen wird abgeschnitten
						clippedPnt.y = lineHelper.P0.y + (lineHelper.P1.y - lineHelper.P0.y) * (clip.TopLeft.x - lineHelper.P0.x)/(lineHelper.P1.x - lineHelper.P0.x); 
                        clippedPnt.x = clip.TopLeft.x; 
					}

					// Now we move outside point to intersection point to clip
					// and get ready for next pass.
					if (code == Outcode0)
					{ 
						lineHelper.P0.x = clippedPnt.x;
						lineHelper.P0.y = clippedPnt.y; 
						Outcode0 = ComputeOutCode(lineHelper.P0, clip); 
					}
                    else
                    { 
						lineHelper.P1.x = clippedPnt.x;
						lineHelper.P1.y = clippedPnt.y; 
						Outcode1 = ComputeOutCode(lineHelper.P1, clip); 
					} 			
				} 			
			} // end while 
                     
			if (accept)
			{ 
				// Only pieces of nonzero length are reported.
				if (! PointsAreEqual(line.P0, lineHelper.P0))
				{
					resultLines.L1.P0 = line.P0;
					resultLines.L1.P1 = lineHelper.P0;
					resultLines.valid = resultLines.valid + AVAILABLE_L1;
				}
				if (! PointsAreEqual(line.P1, lineHelper.P1))
				{
					resultLines.L2.P0 = line.P1;
					resultLines.L2.P1 = lineHelper.P1;
					resultLines.valid = resultLines.valid + AVAILABLE_L2;
				}

				isOutside = true;
			}
            else
            { 
				// The caller's own line object is returned, not a copy.
				resultLines.L1 = line;
				resultLines.valid = resultLines.valid + AVAILABLE_L1;

				isOutside = false;
			} 			
			return isOutside;
		} // End bool LineClipOutside()

	} // End calcClipping

	public class TResultLines
	{
		public int valid;
		public uTypes.TLine L1;
		public uTypes.TLine L2;
	} // class TResultLines
}
