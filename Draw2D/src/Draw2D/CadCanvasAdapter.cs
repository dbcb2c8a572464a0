/*
 * Draws into a WPF Canvas by turning each primitive into a Geometry and adding it to the canvas as
 * a stroked Path child. Each primitive first maps its points through the base class Transform,
 * multiplies its radii by Scale and flips y, because model y grows upward while Canvas y grows
 * downward. Colour and thickness come from a fixed mapping of DrawingStyle, not from the line
 * styles held in the base class. StartDraw clears the canvas, so each drawing pass replaces what
 * was drawn before.
 */
using System;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows;
using uTypes;
using System.Windows.Shapes;
using Interface2D;

namespace Draw2D
{
  public class CadCanvasAdapter : BaseCadAdapter, ICadApplication
  {
    protected Canvas canvas;

    public CadCanvasAdapter(Canvas canvas)
    {
      this.canvas = canvas;
    }

    /// <summary>
    /// Fixed colour per DrawingStyle; INVALID falls through to DimGray.
    /// </summary>
    private Brush StrokeBrush
    {
      get
      {
        switch (DrawingStyle)
        {
          case LineTypes.FOR_PARTLINES: return Brushes.Black;
          case LineTypes.FOR_CENTERLINES: return Brushes.Red;
          case LineTypes.FOR_HELPLINES: return Brushes.Yellow;
          case LineTypes.FOR_MARKPOINTS: return Brushes.Green;
          default: return Brushes.DimGray;
        }
      }
    }

    /// <summary>
    /// Every valid style gets thickness 1, and INVALID gets 0.
    /// </summary>
    private int StrokeThickness
    {
      get
      {
        switch (DrawingStyle)
        {
          case LineTypes.FOR_PARTLINES: return 1;
          case LineTypes.FOR_CENTERLINES: return 1;
          case LineTypes.FOR_HELPLINES: return 1;
          case LineTypes.FOR_MARKPOINTS: return 1;
          default: return 0;
        }
      }
    }

    private Pen StrokePen
    {
      get { return new Pen(StrokeBrush, StrokeThickness); }
    }

    /// <summary>
    /// The stroke is read when the Path is created, so DrawingStyle must already be set when a
    /// shape is drawn.
    /// </summary>
    private void AddGeometry(Geometry geo)
    {
      Path path = new Path();
      path.Stroke = StrokeBrush;
      path.StrokeThickness = StrokeThickness;
      path.Data = geo;
      canvas.Children.Add(path);
    }

    /// <summary>
    /// Negates y to turn model coordinates, where y points up, into Canvas coordinates, where y
    /// points down.
    /// </summary>
    private System.Windows.Point Point(IPoint2D point)
    {
      return new System.Windows.Point(point.x, -point.y);
    }

    public override void StartDraw()
    {
      canvas.Children.Clear();
    }

    #region override void Arc(IPoint2D center, double radius, double StartAngle, double EndAngle)
    /// <summary>
    /// A circular arc is drawn as the elliptical case with equal radii.
    /// </summary>
    public override void Arc(IPoint2D center, double radius, double StartAngle, double EndAngle)
    {
      Arc(center, radius, radius, StartAngle, EndAngle);
    }

    public void Arc(IPoint2D center, double radiusX, double radiusY, double StartAngle, double EndAngle)
    {
      center = Transform(center);
      // Transform rotates only the centre point, so the frame rotation is added to the arc's
      // angles here as well.
      StartAngle += ActualRotation.Radian;
      EndAngle += ActualRotation.Radian;
      // Flipping y mirrors the arc. A counterclockwise sweep from Start to End in model space
      // becomes a clockwise sweep from -End to -Start on screen, so the angles are negated and
      // swapped.
      center.y = -center.y; double negatedStartAngle = -StartAngle; StartAngle = -EndAngle; EndAngle = negatedStartAngle;

      radiusX *= Scale; radiusY *= Scale;
      
      // Brings both angles into [0, 2π). Adding 2π before the second modulo handles negative
      // remainders. Example: Start 0 and End π/2 become -π/2 and 0 after the swap, which normalize
      // to 3π/2 and 0.
      double normalizedStartAngle = ((StartAngle % (2 * Math.PI)) + 2 * Math.PI) % (2 * Math.PI);
      double normalizedEndAngle = ((EndAngle % (2 * Math.PI)) + 2 * Math.PI) % (2 * Math.PI);
      double diffAngle = normalizedEndAngle - normalizedStartAngle;
      // Gives the clockwise sweep length in [0, 2π). In the example, 0 - 3π/2 + 2π gives π/2.
      // Equal angles give 0, and then the start and end points coincide.
      diffAngle = (diffAngle + 2 * Math.PI) % (2 * Math.PI);

      PathGeometry g = new PathGeometry();
      PathFigure f = new PathFigure();
      ArcSegment s = new ArcSegment();

      // ArcSegment needs IsLargeArc to choose between the two arcs through the same endpoints; a
      // sweep of π or more takes the larger one.
      s.IsLargeArc = Math.PI <= diffAngle;
      // The points use separate x and y radii, so the angles act as parameters on an ellipse whose
      // axes follow the canvas axes. In the example, the start lies straight above the centre on
      // screen and the end lies to its right.
      f.StartPoint = new System.Windows.Point(center.x + radiusX * Math.Cos(normalizedStartAngle), center.y + radiusY * Math.Sin(normalizedStartAngle));
      s.Point = new System.Windows.Point(center.x + radiusX * Math.Cos(normalizedEndAngle), center.y + radiusY * Math.Sin(normalizedEndAngle));

      s.Size = new System.Windows.Size(radiusX, radiusY);
      // A clockwise sweep on screen matches the counterclockwise model sweep after the flip.
      s.SweepDirection = SweepDirection.Clockwise;

      f.Segments.Add(s);

      // The figure is left open and unfilled, so only the curve is stroked.
      f.IsClosed = false;
      f.IsFilled = false;
      g.Figures.Add(f);

      AddGeometry(g);
    }
    #endregion

    #region override void Circle(IPoint2D CenterPt, double radius)
    public override void Circle(IPoint2D CenterPt, double radius)
    {
      CenterPt = Transform(CenterPt);

      radius *= Scale;
      Geometry g = new EllipseGeometry(Point(CenterPt), radius, radius);

      AddGeometry(g);
    }
    #endregion

    #region override void Lead(IPoint2D StartPoint, IPoint2D EndPoint, string LeadText)
    /// <summary>
    /// Passes the raw points, because Line and Text each apply the current frame themselves. The
    /// label uses a fixed height of 12 and left alignment.
    /// </summary>
    public override void Lead(IPoint2D StartPoint, IPoint2D EndPoint, string LeadText)
    {
      Line(StartPoint, EndPoint);
      Text(LeadText, EndPoint, 12, TAlignment.taLeftJustify);
    }
    #endregion

    #region override void Line(IPoint2D StartPoint, IPoint2D EndPoint) 
    public override void Line(IPoint2D StartPoint, IPoint2D EndPoint)
    {
      StartPoint = Transform(StartPoint);
      EndPoint = Transform(EndPoint);
      Geometry g = new LineGeometry(Point(StartPoint), Point(EndPoint));

      AddGeometry(g);
    }
    #endregion

    #region override void Text(string text, IPoint2D Pt, int Height, TAlignment Allign)
    public override void Text(string text, IPoint2D Pt, int Height, TAlignment Allign)
    {
      Pt = Transform(Pt);
      // The text is turned into outline geometry so it is stroked like the other shapes. Height is
      // used as the Tahoma em size exactly as given.
      var t = new FormattedText(text, System.Globalization.CultureInfo.CurrentCulture, System.Windows.FlowDirection.LeftToRight, new Typeface("Tahoma"), Height, StrokeBrush);
      // BuildGeometry places the text's top-left corner at the flipped point, so on screen the
      // text extends down and to the right of it.
      Geometry g = t.BuildGeometry(Point(Pt));

      AddGeometry(g);
    }
    #endregion

    #region override void Ellipse(IPoint2D CenterPt, double radiusX, double radiusY) 
    public override void Ellipse(IPoint2D CenterPt, double radiusX, double radiusY)
    {
      CenterPt = Transform(CenterPt);
      
      radiusX *= Scale; radiusY *= Scale;
      Geometry g = new EllipseGeometry(Point(CenterPt), radiusX, radiusY);

      AddGeometry(g);
    }
    #endregion

    #region override void EllipseArc(IPoint2D center, double radiusX, double radiusY, double StartAngle, double EndAngle)
    public override void EllipseArc(IPoint2D center, double radiusX, double radiusY, double StartAngle, double EndAngle)
    {
      // Reuses the five-argument Arc, which already takes separate x and y radii.
      Arc(center, radiusX, radiusY, StartAngle, EndAngle);
    }    
    #endregion
  }
}
