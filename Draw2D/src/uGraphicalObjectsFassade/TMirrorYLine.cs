/*
 * Holds a line segment plus its reflection across the horizontal axis y = MirrorYPos, and draws
 * them as two separate lines. The mirror endpoints are computed once in the constructor from
 * clones of the given points. The bounding box starts at the start point and widens to include the
 * end point and both mirror points.
 */
namespace uGraphicalObjectsFassade
{
	public class TMirrorYLine : TGraphicalObject
	{
		private uTypes.Point2D fStartPt;
		private uTypes.Point2D fEndPt;
		private double fMirrorYPos;	// Where is the mirror axis ?
		private uTypes.Point2D fMirrorStartPt = new uTypes.Point2D();
		private uTypes.Point2D fMirrorEndPt = new uTypes.Point2D();

		public override Draw2D.IBounds Bounds
		{
			get
			{
				uTypes.TBounds bounds = new uTypes.TBounds();
				
				// Both corners begin as separate clones of the start point. CheckPt's result is
				// not used, so the box relies on CheckPt widening the two corners it is given, and
				// fStartPt itself stays untouched.
				bounds.TopLeft = (uTypes.Point2D)fStartPt.Clone();
				bounds.BottomRight = (uTypes.Point2D)fStartPt.Clone();
				uGraphicalObjectsFassade.CheckPt(fEndPt, bounds.TopLeft, bounds.BottomRight);
				uGraphicalObjectsFassade.CheckPt(fMirrorStartPt, bounds.TopLeft, bounds.BottomRight);
				uGraphicalObjectsFassade.CheckPt(fMirrorEndPt, bounds.TopLeft, bounds.BottomRight);
				return bounds;
			}
		}

		public TMirrorYLine(uTypes.Point2D startPt, uTypes.Point2D EndPt, double MirrorYPos, Draw2D.LineTypes Style) : base(Style)
		{
			fStartPt = (uTypes.Point2D)startPt.Clone();
			fEndPt = (uTypes.Point2D)EndPt.Clone();
			fMirrorYPos = MirrorYPos;
			fMirrorStartPt.x = fStartPt.x;
			// Each endpoint keeps its x and has its y reflected. Axis 0 and a start point of (2,
			// 3) give a mirror start of (2, -3).
			fMirrorStartPt.y = fMirrorYPos + (fMirrorYPos - fStartPt.y);
			fMirrorEndPt.x = fEndPt.x;
			fMirrorEndPt.y = fMirrorYPos + (fMirrorYPos - fEndPt.y);
		}

		/// <summary>
		/// Draw this line with the current cad Application (MirrorY).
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
				return string.Format("MirrorYLine : StartPt = [{0}; {1}]; EndPt = [{2}; {3}]; MirrorXPos = [{4}]; MirrorStartPt = [{5}; {6}]; MirrorEndPt = [{7}; {8}]; ",
				                     fStartPt.x, fStartPt.y,
				                     fEndPt.x, fEndPt.y,
				                     fMirrorYPos,
				                     fMirrorStartPt.x, fMirrorStartPt.y,
				                     fMirrorEndPt.x, fMirrorEndPt.y);
			}
		}
	}
}
