/*
 * Declares the contracts of the drawing layer. ICadApplication is the output surface that parts
 * render into, IDraw is what a part implements to be drawn, and the factory and creator interfaces
 * build parts from an ICreateParameter. IDrawFile is the file side of an adapter, which Renderer
 * needs for exporting. The point, vector, rectangle and bounds interfaces carry coordinates.
 */
using System;
using uPartInterfaces;
using uGraphicalObjectsFassade;
using uTypes;
using Interface2D;

namespace Draw2D
{
  public enum TAlignment  { taLeftJustify = 0, taRightJustify = 1,  taCenter = 2 };

  /// <summary>
  /// INVALID is the only value that has no entry in BaseCadAdapter's style table.
  /// </summary>
  public enum LineTypes { INVALID = -1, FOR_PARTLINES = 0, FOR_CENTERLINES = 1, FOR_HELPLINES = 2, FOR_MARKPOINTS = 3 };

  
  public interface IBounds : ICloneable
  {
    IPoint2D TopLeft { get; }
    IPoint2D BottomRight { get; }
  }

  /// <summary>
  /// Renderer calls StartDraw before a part draws into the adapter and EndDraw after it. The shown
  /// adapter maps every point through the frame built with the push, add and pop methods.
  /// </summary>
  public interface ICadApplication
  {
    IPoint2D Offset { get; set;  }
    double Scale { get; set; }
    LineTypes DrawingStyle { get; set; }
    bool UseLayer { get;  set; }
    ILineStyle Partline { get; set; }
    ILineStyle Centerline { get; set; }
    ILineStyle Helpline { get; set; }

    void Text(string text, IPoint2D Pt, int Height, TAlignment Allign);
    void Line(IPoint2D startPt, IPoint2D EndPt);
    void Circle(IPoint2D CenterPt, double radius);
    void Arc(IPoint2D CenterPt, double radius, double StartAngle, double EndAngle);
    void Lead(IPoint2D StartPoint, IPoint2D EndPoint, string LeadText);

    /// <summary>
    /// Push saves the current frame, the add method composes a local rotation and offset onto it,
    /// and Pop restores the saved frame, so calls must come in balanced pairs.
    /// </summary>
    void PushTransformationMatrix();
    void PopTransformationMatrix();
    void AddLocalCoordinateInfos2TransformationMatrix(IAngle LocalRotation, IPoint2D LocalOffset);

    void Ellipse(IPoint2D CenterPt, double radiusX, double radiusY);
    void EllipseArc(IPoint2D CenterPt, double radiusX, double radiusY, double StartAngle, double EndAngle);

    void StartDraw();
    void EndDraw();
  }

  public interface IClippable
  {
    IDraw Clip(IRect region, LineTypes lineStyle);
  }

  public interface ICreateParameter
  {
    string TypeNo { get; }
    double OD { get; }
    string Parent { get; }
    Interface2D.Views View { get; }
    IPoint2D Position { get; }
    IAngle Angle { get; }
    double Parameter1 { get; }
    double Parameter2 { get; }
    IFields DimFields { get; }
  }

  public interface IDebug
  {
    string Debug { get; }
  }

  public interface IDraw
  {
    IBounds Bounds { get; }
    void Draw(ICadApplication CadApp);
  }

  /// <summary>
  /// Renderer uses these in this order for each exported drawing: NewDrawing, drawing, ZoomExtents,
  /// SaveDrawingAs, CloseWindow. FileExtension is appended to the file name after a dot.
  /// </summary>
  public interface IDrawFile
  {
    void NewDrawing();
    void ZoomExtents();
    void SaveDrawingAs(String FileName);
    void CloseWindow();
    string FileExtension { get; }
  }

  public interface IPartCreator
  {
    bool IsResponsibleFor(string PartNo);
  }

  /// <summary>
  /// Has the same Create signature as IPartCreatorFromType; the two differ only by interface type.
  /// </summary>
  public interface IPartCreatorFromOD : IPartCreator
  {
    IPart Create(IPartFactory PartFactory, ICreateParameter parameter);
  }

  public interface IPartCreatorFromType : IPartCreator
  {
    IPart Create(IPartFactory PartFactory, ICreateParameter parameter);
  }

  public interface IPartFactory
  {
    IPart CreatePart(ICreateParameter parameter);
    IPart CreateNutByOD(double OD, IPoint2D Position);
    IPart CreateNutByOD(double OD);
    Interface2D.IDataSource DbDataSource { get; set;  }
    
    IPoint2D Origin { get; }
    
  }

  /// <summary>
  /// Coordinates can be set, and the canvas adapter writes y on points returned by Transform.
  /// </summary>
  public interface IPoint2D : ICloneable
  {
    double x { get; set; }
    double y { get; set; }
  }

  public interface IRect
  {
    IPoint2D TopLeft { get; }
    IPoint2D BottomRight { get; }

    IRect Move(IPoint2D V, double f);
  }

  public interface IRefreshDrawing
  {
    bool GetRefreshDrawing { get; }
    void SetRefreshDrawing(bool v);
    bool RefreshDrawing { get; set; }
  }

  public interface IVector2D : ICloneable
  {
    double x { get; }
    double y { get; }
  }
}
