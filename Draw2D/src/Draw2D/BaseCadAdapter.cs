/*
 * Provides the shared state behind the CAD drawing adapters: a table of line styles keyed by
 * LineTypes, a current frame of rotation plus offset, and a stack for saving frames. Concrete
 * adapters implement the drawing primitives and call Transform to map local part coordinates into
 * drawing coordinates by rotating, translating and then scaling. Callers nest local frames in this
 * order: PushTransformationMatrix, then AddLocalCoordinateInfos2TransformationMatrix, then
 * drawing, then PopTransformationMatrix to restore the outer frame. DrawingStyle picks which style
 * entry the Current* properties read, and StartDraw and EndDraw are empty hooks around a drawing
 * pass.
 */
using System;
using System.Collections.Generic;
using uGraphicalObjectsFassade;
using uPartInterfaces;
using uTypes;
using Interface2D;

namespace Draw2D
{
  public abstract class BaseCadAdapter : ICadApplication
  {
    /// <summary>
    /// Holds one style for each LineTypes value except INVALID. The constructor fills all four
    /// keys, so the property setters only replace existing entries. The Current* getters throw
    /// KeyNotFoundException when DrawingStyle is INVALID.
    /// </summary>
    private Dictionary<LineTypes, ILineStyle> lineStyles;

    public BaseCadAdapter()
    {
      Offset = new Point2D();
      // Scale starts at 1, so Transform passes 1 to the scaling step until a caller sets another
      // value.
      Scale = 1;

      lineStyles = new Dictionary<LineTypes, ILineStyle>();
      // Part lines, centre lines and help lines all start as LineStyle.Default. Only mark points
      // get their own green style on a fixed layer, with UseActualLayer off so that CurrentLayer
      // reports that layer name.
      lineStyles.Add(LineTypes.FOR_PARTLINES, LineStyle.Default);
      lineStyles.Add(LineTypes.FOR_CENTERLINES, LineStyle.Default);
      lineStyles.Add(LineTypes.FOR_HELPLINES, LineStyle.Default);
      lineStyles.Add(LineTypes.FOR_MARKPOINTS, new LineStyle() { Color = LineColor.Green, LayerName = "Markpoints", UseActualLayer = false });
    }


    #region Text
    public abstract void Text(string text, IPoint2D Pt, int Height, TAlignment Allign);
    #endregion

    #region Line
    public abstract void Line(IPoint2D startPt, IPoint2D EndPt);
    #endregion

    #region Circle
    public abstract void Circle(IPoint2D CenterPt, double radius);
    #endregion

    #region Arc
    public abstract void Arc(IPoint2D CenterPt, double radius, double StartAngle, double EndAngle);
    #endregion

    #region Lead
    public abstract void Lead(IPoint2D StartPoint, IPoint2D EndPoint, string LeadText);
    #endregion

    #region Ellipse
    public abstract void Ellipse(IPoint2D CenterPt, double radiusX, double radiusY);
    #endregion

    #region EllipseArc
    public abstract void EllipseArc(IPoint2D CenterPt, double radiusX, double radiusY, double StartAngle, double EndAngle);
    #endregion

    #region Transformation Functions
    /// <summary>
    /// Rotates the point about the origin by the current frame's angle, then adds the frame's
    /// offset, and applies no Scale. Example: with angle 90° and offset (10, 0), the point (5, 0)
    /// rotates to (0, 5) and ends at (10, 5).
    /// </summary>
    private Point2D TransformNoScaling(IPoint2D p)
    {
      double angle1Sin = Math.Sin(transformationMatrix.Item1.Radian);
      double angle1Cos = Math.Cos(transformationMatrix.Item1.Radian);
      double xTemp = (p.x * angle1Cos - p.y * angle1Sin);
      double yTemp = (p.x * angle1Sin + p.y * angle1Cos);
      return new Point2D(xTemp + transformationMatrix.Item2.x, yTemp + transformationMatrix.Item2.y); 
    }

    /// <summary>
    /// Vectors are directions, so only the rotation is applied and the frame offset is left out.
    /// </summary>
    protected Vector2D TransformNoScaling(IVector2D v)
    {
      double angle1Sin = Math.Sin(transformationMatrix.Item1.Radian);
      double angle1Cos = Math.Cos(transformationMatrix.Item1.Radian);
      double xTemp = (v.x * angle1Cos - v.y * angle1Sin);
      double yTemp = (v.x * angle1Sin + v.y * angle1Cos);
      return new Vector2D(xTemp, yTemp);
    }

    /// <summary>
    /// Passes the rotated and translated point to Point2D.Scale with the adapter's Scale, so the
    /// frame offset goes through that call too.
    /// </summary>
    protected virtual IPoint2D Transform(IPoint2D p)
    {
      return TransformNoScaling(p).Scale(Scale);
    }

    protected virtual IVector2D Transform(IVector2D v)
    {
      return TransformNoScaling(v).Scale(Scale);
    }

    protected IAngle Angle
    {
      get { return transformationMatrix.Item1; }
    }

    /// <summary>
    /// The current local frame as (rotation, offset), starting with no rotation at the origin. It
    /// is always replaced by a new tuple rather than changed in place, so later updates leave the
    /// entries already pushed on the stack as they were.
    /// </summary>
    private Tuple<IAngle, IPoint2D> transformationMatrix = new Tuple<IAngle, IPoint2D>(new Radian(0), new Point2D(0, 0));
    /// <summary>
    /// Saved frames. Stack.Pop throws InvalidOperationException when the stack is empty, so each
    /// PopTransformationMatrix needs an earlier matching push.
    /// </summary>
    private Stack<Tuple<IAngle, IPoint2D>> stack = new Stack<Tuple<IAngle, IPoint2D>>();
    #endregion

    public bool UseLayer { get; set; }

    public ILineStyle Partline
    {
      get { return lineStyles[LineTypes.FOR_PARTLINES]; }
      set { lineStyles[LineTypes.FOR_PARTLINES] = value; }
    }

    public ILineStyle Centerline
    {
      get { return lineStyles[LineTypes.FOR_CENTERLINES]; }
      set { lineStyles[LineTypes.FOR_CENTERLINES] = value; }
    }

    public ILineStyle Helpline
    {
      get { return lineStyles[LineTypes.FOR_HELPLINES]; }
      set { lineStyles[LineTypes.FOR_HELPLINES] = value; }
    }

    public LineTypes DrawingStyle { get; set; }

    /// <summary>
    /// Yields string.Empty when the current style has UseActualLayer set, and that style's
    /// LayerName otherwise.
    /// </summary>
    protected string CurrentLayer
    {
      get { return lineStyles[DrawingStyle].UseActualLayer ? string.Empty : lineStyles[DrawingStyle].LayerName; }
    }

    protected LineColor CurrentLineColor
    {
      get { return lineStyles[DrawingStyle].Color; }
    }

    protected LineType CurrentLineType
    {
      get { return lineStyles[DrawingStyle].LineType; }
    }

    public IPoint2D Offset { get;  set; }
    public double Scale { get; set; }

    public IAngle ActualRotation
    {
      get { return transformationMatrix.Item1; }
    }

    #region void AddLocalCoordinateInfos2TransformationMatrix(IAngle LocalRotation, IPoint2D LocalOffset)
    /// <summary>
    /// Composes a local frame onto the current one. The local offset is mapped through the current
    /// frame without scaling and becomes the new origin, and the local rotation is added to the
    /// current angle. Example: current 90° at (10, 0) plus local 30° at (5, 0) gives 120° at (10,
    /// 5). The previous frame is lost unless PushTransformationMatrix was called first.
    /// </summary>
    public void AddLocalCoordinateInfos2TransformationMatrix(IAngle LocalRotation, IPoint2D LocalOffset)
    {
      IPoint2D Offset = TransformNoScaling(LocalOffset);
      Radian Angle = new Radian(transformationMatrix.Item1.Radian + LocalRotation.Radian);
      
      transformationMatrix = new Tuple<IAngle, IPoint2D>(Angle, Offset);

    }
    #endregion

    #region public void PopTransformationMatrix()
    public void PopTransformationMatrix()
    {
      transformationMatrix = stack.Pop();
    }
    #endregion

    #region public void PushTransformationMatrix()
    public void PushTransformationMatrix()
    {
      stack.Push(transformationMatrix);
    }
    #endregion

    /// <summary>
    /// Hook run before a drawing pass; the base version does nothing, and subclasses override it.
    /// </summary>
    public virtual void StartDraw()
    {      
    }

    public virtual void EndDraw()
    {      
    }
  }
}
