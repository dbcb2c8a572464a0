/*
 * Holds a text string with its anchor point, integer height and alignment, and passes them to the
 * cad application's Text call. Unlike the shape classes, its Draw does not call the base Draw. Its
 * bounding box is the anchor point alone, with no extent.
 */
namespace uGraphicalObjectsFassade
{
	public class TText : TGraphicalObject
	{
		private string fTxt;
		private uTypes.Point2D fPt;
		private int fHeight;
		private Draw2D.TAlignment fAllign;
		
		public TText(string Txt, uTypes.Point2D Pt, int Height, Draw2D.TAlignment Allign, Draw2D.LineTypes Style) : base(Style)
		{
			fTxt = Txt;
			fPt = Pt;
			fHeight = Height;
			fAllign = Allign;
		}
		
		/// <summary>
		/// Draw this text with the current cad application
		/// </summary>
		/// <param name="CadApp"> current cad App reference</param>
		public override void Draw(Draw2D.ICadApplication CadApp)
		{
			CadApp.Text(fTxt, fPt, fHeight, fAllign);
		}
		
		public override string Debug
		{
			get
			{
				// The alignment is printed as its integer value.
				return string.Format("Text([{0}; {1}]; \"{2}\"; Height: {3}; Allign: {4}; Style: {5})", 
				                     fPt.x, fPt.y, 
				                     fTxt, 
				                     fHeight,
				                     (int)fAllign,
				                     fStyle);
			}
		}
		
		public override Draw2D.IBounds Bounds
		{
			get
			{
				uTypes.TBounds bounds = new uTypes.TBounds();
				bounds.TopLeft.x = fPt.x;
				bounds.TopLeft.y = fPt.y;
				bounds.BottomRight.x = fPt.x;
				bounds.BottomRight.y = fPt.y;
				return bounds;
			}
		}
	}
}
