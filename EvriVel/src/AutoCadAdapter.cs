/*
 * Draws 2D geometry into the active AutoCAD drawing and saves or closes drawings, using AutoCAD as
 * the output target for the shared drawing base class. The nested session locks a document, opens
 * one transaction and holds the model-space block record open for write. Every drawing call
 * transforms its points and appends an entity through that session. Nothing appended is kept until
 * Commit (also reached through EndDraw) commits the transaction. Dispose, NewDrawing and
 * CloseWindow end the session, and disposing the transaction without a commit drops the
 * uncommitted entities.
 */
using System;
using System.IO;
using Draw2D;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;

namespace EvriVel
{
  class AutoCadAdapter : BaseCadAdapter, ICadApplication, IDrawFile, IDisposable
  {
    #region ModelSpace

    /// <summary>
    /// Holds one open edit session on a document: the document lock, one transaction, and the
    /// model-space record opened for write. Every object the adapter opens or creates goes through
    /// this single transaction.
    /// </summary>
    private class ModelSpace : IDisposable
    {
      private Document acDoc;
      private Database acCurDb;
      private Transaction acTrans;
      private DocumentLock acLock;

      private BlockTable acBlkTbl;
      private BlockTableRecord acBlkTblRec;

      public ModelSpace(Document doc)
      {
        acDoc = doc;
        // The returned lock is kept until Dispose, so the document stays locked for as long as
        // this session remains open.
        acLock = acDoc.LockDocument();
        acCurDb = acDoc.Database;

        acTrans = acCurDb.TransactionManager.StartTransaction();
        acBlkTbl = acTrans.GetObject(acCurDb.BlockTableId, OpenMode.ForRead) as BlockTable;
        // Model space is opened ForWrite once here, so each later AppendEntity can add to it
        // without reopening.
        acBlkTblRec = acTrans.GetObject(acBlkTbl[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
      }

      #region IDisposable Members

      /// <summary>
      /// Releases objects in reverse order of acquisition: records, then the transaction, then the
      /// lock. Disposing an uncommitted transaction aborts it. Each field is nulled, so a second
      /// Dispose does nothing.
      /// </summary>
      public void Dispose()
      {
        if (null != acBlkTblRec)
        {
          if (!acBlkTblRec.IsDisposed)
            acBlkTblRec.Dispose();
          acBlkTblRec = null;
        }
        if (null != acBlkTbl)
        {
          if (!acBlkTbl.IsDisposed)
            acBlkTbl.Dispose();
          acBlkTbl = null;
        }
        if (null != acTrans)
        {
          if (!acTrans.IsDisposed)
            acTrans.Dispose();
          acTrans = null;
        }
        if (null != acLock)
        {
          acLock.Dispose();
          acLock = null;
        }
      }

      #endregion

      /// <summary>
      /// Does nothing if the session was already disposed.
      /// </summary>
      public void Commit()
      {
        if (null != acTrans)
        {
          acTrans.Commit();
        }
      }

      public DBObject GetObject(ObjectId id, OpenMode mode)
      {
        return acTrans.GetObject(id, mode);
      }

      public DBObject GetObject(ObjectId id, OpenMode mode, bool openErased, bool forceOpenOnLockedLayer)
      {
        return acTrans.GetObject(id, mode, openErased, forceOpenOnLockedLayer);
      }

      public void AddNewlyCreatedDBObject(DBObject obj, bool add)
      {
        acTrans.AddNewlyCreatedDBObject(obj, add);
      }

      /// <summary>
      /// Only appends the entity to the model-space record. Callers also dispose the managed
      /// wrapper in a using block after the call returns.
      /// </summary>
      public ObjectId AppendEntity([CallerMustClose] Entity entity)
      {
        return acBlkTblRec.AppendEntity(entity);
      }

      public void ZoomExtents()
      {
        Autodesk.AutoCAD.EditorInput.Editor ed = acDoc.Editor;
        ed.ZoomExtents();
      }

      public Database DB { get { return acCurDb; } }
    }

    #endregion

    private ModelSpace modelSpace;

    public string FileExtension
    {
      get
      {
        return "dxf";
      }
    }

    /// <summary>
    /// Opens the session on the active document at construction, so that document stays locked from
    /// here until Dispose. With UseLayer false, entities get an explicit color and linetype rather
    /// than a layer.
    /// </summary>
    public AutoCadAdapter()
    {
      UseLayer = false;
      modelSpace = new ModelSpace(Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument);
    }

    #region IDisposable Members

    public void Dispose()
    {
      if (modelSpace != null)
      {
        modelSpace.Dispose();
        modelSpace = null;
      }
    }

    #endregion

    /// <summary>
    /// Commits the session's transaction and refreshes the screen so the new entities appear; if
    /// the session is gone, neither happens.
    /// </summary>
    public void Commit()
    {
      if (modelSpace != null)
      {
        modelSpace.Commit();
        Autodesk.AutoCAD.ApplicationServices.Core.Application.UpdateScreen();
      }
    }

    public override void EndDraw()
    {
      Commit();
    }

    /// <summary>
    /// Only a Cancel status raises an exception. The picked point becomes Offset, which Transform
    /// adds to every point drawn afterwards.
    /// </summary>
    public void PickInsertionPoint(string PartNumber)
    {
      Autodesk.AutoCAD.EditorInput.PromptPointOptions ppop = new Autodesk.AutoCAD.EditorInput.PromptPointOptions(String.Format("{0}{1}", Environment.NewLine, String.Format(Properties.Strings._0_Enter_the_insertion_point, PartNumber)));
      Autodesk.AutoCAD.EditorInput.PromptPointResult ppr = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor.GetPoint(ppop);
      if (ppr.Status == Autodesk.AutoCAD.EditorInput.PromptStatus.Cancel)
        throw new Exception("The user canceled the input action whithout result!");
      Offset = new Point(ppr.Value);
    }

    /// <summary>
    /// In layer mode, assigning a layer that does not exist throws, so the layer is created and the
    /// assignment retried. With an empty layer name the entity keeps its database defaults.
    /// Otherwise color and linetype are set directly.
    /// </summary>
    private void SetObjLayerColorLineType(Entity entity)
    {
      if (UseLayer)
      {
        if (!String.IsNullOrEmpty(CurrentLayer))
        {
          try { entity.Layer = CurrentLayer; }
          catch
          {
            AddLayer(CurrentLayer);
            entity.Layer = CurrentLayer;
          }
        }
      }
      else
      {
        entity.Color = GetAcadColor(CurrentLineColor);
        entity.Linetype = GetAcadLinetype(CurrentLineType);
      }
    }

    /// <summary>
    /// The trailing comments name the AutoCAD color (ACI) used; Black takes ACI 7, shown black on a
    /// light background, White takes ACI 0 (ByBlock), and unknown values fall back to ACI 7.
    /// </summary>
    private Autodesk.AutoCAD.Colors.Color GetAcadColor(Interface2D.LineColor color)
    {
      switch (color)
      {
        case Interface2D.LineColor.Black:
          return Autodesk.AutoCAD.Colors.Color.FromColorIndex(Autodesk.AutoCAD.Colors.ColorMethod.ByAci, 7); //White
        case Interface2D.LineColor.Gray:
          return Autodesk.AutoCAD.Colors.Color.FromColorIndex(Autodesk.AutoCAD.Colors.ColorMethod.ByAci, 8); //Gray
        case Interface2D.LineColor.LightGray:
          return Autodesk.AutoCAD.Colors.Color.FromColorIndex(Autodesk.AutoCAD.Colors.ColorMethod.ByAci, 9); //LightGray
        case Interface2D.LineColor.Yellow:
          return Autodesk.AutoCAD.Colors.Color.FromColorIndex(Autodesk.AutoCAD.Colors.ColorMethod.ByAci, 2); //Yellow
        case Interface2D.LineColor.Red:
          return Autodesk.AutoCAD.Colors.Color.FromColorIndex(Autodesk.AutoCAD.Colors.ColorMethod.ByAci, 1); //Red
        case Interface2D.LineColor.White:
          return Autodesk.AutoCAD.Colors.Color.FromColorIndex(Autodesk.AutoCAD.Colors.ColorMethod.ByAci, 0); //ByBlock
        case Interface2D.LineColor.Green:
          return Autodesk.AutoCAD.Colors.Color.FromColorIndex(Autodesk.AutoCAD.Colors.ColorMethod.ByAci, 3); //Green
        case Interface2D.LineColor.Cyan:
          return Autodesk.AutoCAD.Colors.Color.FromColorIndex(Autodesk.AutoCAD.Colors.ColorMethod.ByAci, 4); //Cyan
        case Interface2D.LineColor.Blue:
          return Autodesk.AutoCAD.Colors.Color.FromColorIndex(Autodesk.AutoCAD.Colors.ColorMethod.ByAci, 5); //Blue
        case Interface2D.LineColor.Magenta:
          return Autodesk.AutoCAD.Colors.Color.FromColorIndex(Autodesk.AutoCAD.Colors.ColorMethod.ByAci, 6); //Magenta
        default:
          return Autodesk.AutoCAD.Colors.Color.FromColorIndex(Autodesk.AutoCAD.Colors.ColorMethod.ByAci, 7); //White
      }
    }

    /// <summary>
    /// Maps the line style to a linetype name. If the drawing lacks that linetype, it is loaded
    /// from acad.lin first, so a Dash request loads ACAD_ISO02W100 once and later calls find it in
    /// the table.
    /// </summary>
    private string GetAcadLinetype(Interface2D.LineType type)
    {
      string linetype;
      switch (type)
      {
        case Interface2D.LineType.Solid:
          linetype = "CONTINUOUS";
          break;
        case Interface2D.LineType.Dash:
          linetype = "ACAD_ISO02W100";
          break;
        case Interface2D.LineType.DashDot:
          linetype = "ACAD_ISO10W100";
          break;
        case Interface2D.LineType.Dot:
          linetype = "ACAD_ISO07W100";
          break;
        default:
          linetype = "CONTINUOUS";
          break;
      }

      using (LinetypeTable linetypeTable = modelSpace.GetObject(modelSpace.DB.LinetypeTableId, OpenMode.ForRead) as LinetypeTable)
      {
        if (!linetypeTable.Has(linetype))
        {
          modelSpace.DB.LoadLineTypeFile(linetype, "acad.lin");
        }
      }

      return linetype;
    }

    /// <summary>
    /// Does nothing if the layer already exists. The table is upgraded to write only when a record
    /// is added. The new record is registered with the session transaction, so it is committed or
    /// discarded along with the drawn entities.
    /// </summary>
    protected void AddLayer(String LayerName)
    {
      using (LayerTable layerTable = modelSpace.GetObject(modelSpace.DB.LayerTableId, OpenMode.ForRead) as LayerTable)
      {
        if (!layerTable.Has(LayerName))
        {
          LayerTableRecord layerTableRecord = new LayerTableRecord();
          layerTableRecord.Name = LayerName;
          layerTable.UpgradeOpen();
          layerTable.Add(layerTableRecord);
          modelSpace.AddNewlyCreatedDBObject(layerTableRecord, true); 
        }
      }
    }

    /// <summary>
    /// Applies the base transform first, then shifts by the picked insertion point.
    /// </summary>
    protected override IPoint2D Transform(IPoint2D p)
    {
      IPoint2D ip = base.Transform(p);
      ip.x = ip.x + Offset.x;
      ip.y = ip.y + Offset.y;
      return ip;
    }

    /// <summary>
    /// The radius is scaled and both angles are rotated by Angle. Nothing is drawn when the scaled
    /// radius is zero, for example a radius of 5 at Scale 0.
    /// </summary>
    public override void Arc(IPoint2D M, double radius, double StartAngle, double EndAngle)
    {
      M = Transform(M);
      radius *= Scale;
      StartAngle += Angle.Radian;
      EndAngle += Angle.Radian;

      if (radius == 0) return;

      using (Autodesk.AutoCAD.DatabaseServices.Arc arc = new Autodesk.AutoCAD.DatabaseServices.Arc())
      {
        arc.SetDatabaseDefaults();
        arc.Center = new Autodesk.AutoCAD.Geometry.Point3d(M.x, M.y, 0);
        arc.Radius = radius;
        arc.StartAngle = StartAngle;
        arc.EndAngle = EndAngle;
        SetObjLayerColorLineType(arc);
        modelSpace.AppendEntity(arc);
      }
    }

    public override void Circle(IPoint2D M, double radius)
    {
      M = Transform(M);
      radius *= Scale;

      if (radius == 0) return;

      using (Circle circle = new Circle())
      {
        circle.SetDatabaseDefaults();
        circle.Center = new Autodesk.AutoCAD.Geometry.Point3d(M.x, M.y, 0);
        circle.Radius = radius;
        SetObjLayerColorLineType(circle);
        modelSpace.AppendEntity(circle);
      }
    }

    /// <summary>
    /// Creates a text object at the end point and a two-vertex leader with an arrowhead from start
    /// to end. The leader is then reopened for write to attach the text, because both objects must
    /// already be in the database, with IDs, before they can be linked.
    /// </summary>
    public override void Lead(IPoint2D StartPoint, IPoint2D EndPoint, String LeadText)
    {
      StartPoint = Transform(StartPoint);
      EndPoint = Transform(EndPoint);
      ObjectId annoID, leadID;

      using (MText annotation = new MText())
      {
        annotation.SetDatabaseDefaults();
        annotation.Location = new Autodesk.AutoCAD.Geometry.Point3d(EndPoint.x, EndPoint.y, 0);
        annotation.Contents = LeadText;
        // The text height is fixed at 10 and is not multiplied by Scale.
        annotation.TextHeight = 10;
        annotation.TextStyleId = modelSpace.DB.Textstyle;
        SetObjLayerColorLineType(annotation);
        annoID = modelSpace.AppendEntity(annotation);
      }

      using (Leader lead = new Leader())
      {
        lead.SetDatabaseDefaults();
        lead.AppendVertex(new Autodesk.AutoCAD.Geometry.Point3d(StartPoint.x, StartPoint.y, 0));
        lead.AppendVertex(new Autodesk.AutoCAD.Geometry.Point3d(EndPoint.x, EndPoint.y, 0));
        SetObjLayerColorLineType(lead);
        lead.HasArrowHead = true;
        leadID = modelSpace.AppendEntity(lead);
      }

      using (Leader lead = modelSpace.GetObject(leadID, OpenMode.ForWrite) as Leader)
      {
        lead.Annotation = annoID;
        // Recomputes the leader's geometry now that the annotation is attached.
        lead.EvaluateLeader();
      }
    }

    public override void Line(IPoint2D StartPoint, IPoint2D EndPoint)
    {
      StartPoint = Transform(StartPoint);
      EndPoint = Transform(EndPoint);

      using (Autodesk.AutoCAD.DatabaseServices.Line line = new Autodesk.AutoCAD.DatabaseServices.Line())
      {
        line.SetDatabaseDefaults();
        line.StartPoint = new Autodesk.AutoCAD.Geometry.Point3d(StartPoint.x, StartPoint.y, 0);
        line.EndPoint = new Autodesk.AutoCAD.Geometry.Point3d(EndPoint.x, EndPoint.y, 0);
        SetObjLayerColorLineType(line);
        modelSpace.AppendEntity(line);
      }
    }

    /// <summary>
    /// Height is used as given, not multiplied by Scale. The alignment argument is not used here.
    /// </summary>
    public override void Text(String Text, IPoint2D Position, int Height, TAlignment Allign)
    {
      Position = Transform(Position);

      using (MText text = new MText())
      {
        text.SetDatabaseDefaults();
        text.Location = new Autodesk.AutoCAD.Geometry.Point3d(Position.x, Position.y, 0);
        text.Contents = Text;
        text.TextHeight = Height;
        text.TextStyleId = modelSpace.DB.Textstyle;
        SetObjLayerColorLineType(text);
        modelSpace.AppendEntity(text);
      }
    }

    /// <summary>
    /// Rotates a direction vector by Angle and scales it, without the offset, since only positions
    /// move. Example: (10,0,0) at 90° and Scale 2 gives about (0,20,0).
    /// </summary>
    protected Autodesk.AutoCAD.Geometry.Vector3d Transform(Autodesk.AutoCAD.Geometry.Vector3d v)
    {
      double sin = Math.Sin(Angle.Radian);
      double cos = Math.Cos(Angle.Radian);
      double x = v.X * cos - v.Y * sin;
      double y = v.X * sin + v.Y * cos;
      return new Autodesk.AutoCAD.Geometry.Vector3d(x * Scale, y * Scale, 0);
    }

    public override void Ellipse(IPoint2D M, double radiusX, double radiusY)
    {
      EllipseArc(M, radiusX, radiusY, 0, 2 * Math.PI);
    }

    /// <summary>
    /// AutoCAD ellipses need a major-axis vector and a minor/major ratio of at most 1. When the Y
    /// radius is larger or equal, the major axis lies along Y, and the angles shift by -π/2 because
    /// they are measured from the major axis. Example: rx=2, ry=4 gives ratio 0.5, axis (0,4,0),
    /// and a start of 0 becomes -π/2.
    /// </summary>
    public override void EllipseArc(IPoint2D M, double radiusX, double radiusY, double StartAngle, double EndAngle)
    {
      double MajorToMinorRatio = 0;
      double MajorAxisLen = 0;
      Autodesk.AutoCAD.Geometry.Vector3d MajorAxis;
      if (Math.Abs(radiusX) > Math.Abs(radiusY))
      {
        MajorToMinorRatio = Math.Abs(radiusY / radiusX);
        MajorAxisLen = Math.Abs(radiusX);
        MajorAxis = new Autodesk.AutoCAD.Geometry.Vector3d(MajorAxisLen, 0, 0);
      }
      else
      {
        MajorToMinorRatio = Math.Abs(radiusX / radiusY);
        MajorAxisLen = Math.Abs(radiusY);
        MajorAxis = new Autodesk.AutoCAD.Geometry.Vector3d(0, MajorAxisLen, 0);
        StartAngle -= Math.PI / 2;
        EndAngle -= Math.PI / 2;
      }

      M = Transform(M);
      // Rotating the major-axis vector also rotates the angles, which are measured from it, so
      // StartAngle and EndAngle get no separate Angle offset.
      MajorAxis = Transform(MajorAxis);
      MajorAxisLen *= Scale;

      using (Ellipse ellipse = new Ellipse())
      {
        ellipse.SetDatabaseDefaults();
        ellipse.Set(new Autodesk.AutoCAD.Geometry.Point3d(M.x, M.y, 0), Autodesk.AutoCAD.Geometry.Vector3d.ZAxis, MajorAxis, MajorToMinorRatio, StartAngle, EndAngle);
        SetObjLayerColorLineType(ellipse);
        modelSpace.AppendEntity(ellipse);
      }
    }

    /// <summary>
    /// Disposing the old session first releases its lock and drops uncommitted entities. The new
    /// document is created from an empty template string, and all later drawing goes into it.
    /// </summary>
    public void NewDrawing()
    {
      if (modelSpace != null)
      {
        modelSpace.Dispose();
        modelSpace = null;
      }

      Document newDoc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.Add(String.Empty);
      modelSpace = new ModelSpace(newDoc);
    }

    /// <summary>
    /// Any exception from zooming is ignored, so callers never see a zoom failure.
    /// </summary>
    public void ZoomExtents()
    {
      try
      {
        modelSpace.ZoomExtents();
      }
      catch { }
    }

    /// <summary>
    /// Creates the target directory if it is missing. An existing file is never overwritten: " (n)"
    /// is added with the first free n, so if plan.dxf and plan (1).dxf exist, plan (2).dxf is
    /// written. A .dxf extension, in any case, writes DXF with 16 decimal places of precision; any
    /// other extension saves a DWG. Without a session, nothing is written.
    /// </summary>
    public void SaveDrawingAs(string FileName)
    {
      FileInfo info = new FileInfo(FileName);
      if (!info.Directory.Exists)
        Directory.CreateDirectory(info.DirectoryName);
      if (info.Exists)
      {
        int i = 0;
        do
        {
          i++;
          info = new FileInfo(Path.Combine(info.DirectoryName, String.Format("{0} ({1}){2}", Path.GetFileNameWithoutExtension(info.Name), i, info.Extension)));
        } while (info.Exists);
      }
      if (modelSpace != null)
      {
        if (String.Equals(info.Extension, ".dxf", StringComparison.OrdinalIgnoreCase))
          modelSpace.DB.DxfOut(info.FullName, 16, DwgVersion.AC1015);
        else
          modelSpace.DB.SaveAs(info.FullName, DwgVersion.AC1015);
      }
    }

    /// <summary>
    /// The session is disposed first, so the lock and transaction are released before the active
    /// document closes without saving.
    /// </summary>
    public void CloseWindow()
    {
      if (modelSpace != null)
      {
        modelSpace.Dispose();
        modelSpace = null;
      }
      
      Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.CloseAndDiscard();
    }
  }
}
