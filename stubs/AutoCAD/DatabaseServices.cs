// Stand-in for the CAD host's (AutoCAD's) drawing database API: only the members that EvriVel
// calls, written from its callers. Entities appended to model space are kept in memory; a
// transaction disposed without Commit takes back what was added under it; Database.DxfOut writes
// the model-space entities to the file given as a plain DXF (ENTITIES section only), and so does
// SaveAs, as the stand-in writes no DWG.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
  public enum OpenMode { ForRead, ForWrite, ForNotify }

  public enum DwgVersion { AC1015 }

  /// <summary>
  /// Refers to one object of a database.
  /// </summary>
  public struct ObjectId
  {
    internal ObjectId(DBObject obj)
    {
      Object = obj;
    }

    internal DBObject Object { get; }
  }

  public abstract class DBObject : IDisposable
  {
    internal Database Db { get; set; }

    public bool IsDisposed { get; private set; }

    public void UpgradeOpen()
    {
    }

    /// <summary>
    /// Closes this wrapper; the object stays in its database.
    /// </summary>
    public void Dispose()
    {
      IsDisposed = true;
    }
  }

  public class Database
  {
    private readonly BlockTable blockTable = new BlockTable();
    private readonly LayerTable layerTable = new LayerTable();
    private readonly LinetypeTable linetypeTable = new LinetypeTable();
    private readonly BlockTableRecord modelSpace = new BlockTableRecord { Name = BlockTableRecord.ModelSpace };
    private readonly TextStyleTableRecord standardStyle = new TextStyleTableRecord { Name = "Standard" };

    public Database()
    {
      TransactionManager = new TransactionManager();
      foreach (DBObject obj in new DBObject[] { blockTable, layerTable, linetypeTable, modelSpace, standardStyle })
        obj.Db = this;
      blockTable.Add(modelSpace);
      layerTable.Add(new LayerTableRecord { Name = "0" });
      foreach (string name in new[] { "ByBlock", "ByLayer", "Continuous" })
        linetypeTable.Add(new LinetypeTableRecord { Name = name });
    }

    public TransactionManager TransactionManager { get; }
    public ObjectId BlockTableId { get { return new ObjectId(blockTable); } }
    public ObjectId LayerTableId { get { return new ObjectId(layerTable); } }
    public ObjectId LinetypeTableId { get { return new ObjectId(linetypeTable); } }
    public ObjectId Textstyle { get { return new ObjectId(standardStyle); } }
    internal LayerTable Layers { get { return layerTable; } }

    /// <summary>
    /// The extents of what is drawn in model space; an empty drawing reports min greater than max.
    /// </summary>
    public Point3d Extmin { get { return Extent(Math.Min, double.MaxValue); } }
    public Point3d Extmax { get { return Extent(Math.Max, double.MinValue); } }
    public Point2d Limmin { get { return new Point2d(0, 0); } }
    public Point2d Limmax { get { return new Point2d(420, 297); } }

    // Nothing is drawn in paper space.
    public Point3d Pextmin { get { return new Point3d(double.MaxValue, double.MaxValue, double.MaxValue); } }
    public Point3d Pextmax { get { return new Point3d(double.MinValue, double.MinValue, double.MinValue); } }
    public Point2d Plimmin { get { return new Point2d(0, 0); } }
    public Point2d Plimmax { get { return new Point2d(420, 297); } }

    private Point3d Extent(Func<double, double, double> pick, double start)
    {
      double x = start, y = start, z = start;
      foreach (Point3d p in modelSpace.Entities.SelectMany(e => e.ExtentPoints()))
      {
        x = pick(x, p.X);
        y = pick(y, p.Y);
        z = pick(z, p.Z);
      }
      return new Point3d(x, y, z);
    }

    /// <summary>
    /// The stand-in has no linetype definitions: loading a linetype only adds its name to the table.
    /// </summary>
    public void LoadLineTypeFile(string linetypeName, string fileName)
    {
      if (!linetypeTable.Has(linetypeName))
        linetypeTable.Add(new LinetypeTableRecord { Name = linetypeName });
    }

    /// <summary>
    /// The stand-in writes no DWG: saving writes the same DXF as DxfOut.
    /// </summary>
    public void SaveAs(string fileName, DwgVersion version)
    {
      DxfOut(fileName, 16, version);
    }

    /// <summary>
    /// Writes the model-space entities as a DXF file whatever the version and precision asked for.
    /// </summary>
    public void DxfOut(string fileName, int precision, DwgVersion version)
    {
      using (StreamWriter w = new StreamWriter(fileName))
      {
        Dxf.Write(w, 0, "SECTION");
        Dxf.Write(w, 2, "ENTITIES");
        foreach (Entity entity in modelSpace.Entities)
          entity.WriteDxf(w);
        Dxf.Write(w, 0, "ENDSEC");
        Dxf.Write(w, 0, "EOF");
      }
    }
  }

  public class TransactionManager
  {
    internal Transaction Top { get; set; }

    public Transaction StartTransaction()
    {
      Top = new Transaction(this, Top);
      return Top;
    }
  }

  public class Transaction : IDisposable
  {
    private readonly TransactionManager manager;
    private readonly Transaction outer;
    private readonly List<Action> undo = new List<Action>();
    private bool committed;

    internal Transaction(TransactionManager manager, Transaction outer)
    {
      this.manager = manager;
      this.outer = outer;
    }

    public bool IsDisposed { get; private set; }

    internal void OnAbort(Action action)
    {
      undo.Add(action);
    }

    public DBObject GetObject(ObjectId id, OpenMode mode)
    {
      return id.Object;
    }

    public DBObject GetObject(ObjectId id, OpenMode mode, bool openErased, bool forceOpenOnLockedLayer)
    {
      return id.Object;
    }

    public void AddNewlyCreatedDBObject(DBObject obj, bool add)
    {
    }

    public void Commit()
    {
      committed = true;
    }

    /// <summary>
    /// Without a Commit before, everything added under this transaction is taken back.
    /// </summary>
    public void Dispose()
    {
      if (IsDisposed) return;
      IsDisposed = true;
      if (!committed)
        for (int i = undo.Count - 1; i >= 0; i--)
          undo[i]();
      if (manager.Top == this)
        manager.Top = outer;
    }
  }

  #region Symbol tables

  public abstract class SymbolTableRecord : DBObject
  {
    public string Name { get; set; }
  }

  public abstract class SymbolTable : DBObject
  {
    private readonly Dictionary<string, SymbolTableRecord> records = new Dictionary<string, SymbolTableRecord>(StringComparer.OrdinalIgnoreCase);

    public ObjectId this[string name]
    {
      get { return new ObjectId(records[name]); }
    }

    public bool Has(string name)
    {
      return records.ContainsKey(name);
    }

    public ObjectId Add(SymbolTableRecord record)
    {
      record.Db = Db;
      records.Add(record.Name, record);
      Db?.TransactionManager.Top?.OnAbort(() => records.Remove(record.Name));
      return new ObjectId(record);
    }
  }

  public class BlockTable : SymbolTable { }
  public class LayerTable : SymbolTable { }
  public class LinetypeTable : SymbolTable { }

  public class LayerTableRecord : SymbolTableRecord { }
  public class LinetypeTableRecord : SymbolTableRecord { }
  public class TextStyleTableRecord : SymbolTableRecord { }

  public class BlockTableRecord : SymbolTableRecord
  {
    public const string ModelSpace = "*Model_Space";

    internal List<Entity> Entities { get; } = new List<Entity>();

    public ObjectId AppendEntity(Entity entity)
    {
      entity.Db = Db;
      Entities.Add(entity);
      Db?.TransactionManager.Top?.OnAbort(() => Entities.Remove(entity));
      return new ObjectId(entity);
    }
  }

  /// <summary>
  /// A view looking down Z at the origin unless set otherwise.
  /// </summary>
  public class ViewTableRecord : SymbolTableRecord
  {
    public double ViewTwist { get; set; }
    public Vector3d ViewDirection { get; set; } = Vector3d.ZAxis;
    public Point3d Target { get; set; } = new Point3d(0, 0, 0);
    public double Width { get; set; }
    public double Height { get; set; }
    public Point2d CenterPoint { get; set; }
  }

  #endregion

  #region Entities

  public abstract class Entity : DBObject
  {
    private string layer = "0";

    public Color Color { get; set; }
    public string Linetype { get; set; } = "ByLayer";

    /// <summary>
    /// Setting a layer that the entity's database doesn't hold throws.
    /// </summary>
    public string Layer
    {
      get { return layer; }
      set
      {
        if (Db != null && !Db.Layers.Has(value))
          throw new ArgumentException("Layer \"" + value + "\" doesn't exist.");
        layer = value;
      }
    }

    /// <summary>
    /// Binds the entity to the active drawing's database, whose tables its names refer to.
    /// </summary>
    public void SetDatabaseDefaults()
    {
      Db = ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument?.Database;
      layer = "0";
      Linetype = "ByLayer";
    }

    internal abstract IEnumerable<Point3d> ExtentPoints();

    internal abstract void WriteDxf(TextWriter w);

    /// <summary>
    /// Writes the entity's type and its common properties: layer, linetype and, when set, colour.
    /// </summary>
    protected void WriteCommon(TextWriter w, string type)
    {
      Dxf.Write(w, 0, type);
      Dxf.Write(w, 8, Layer);
      Dxf.Write(w, 6, Linetype);
      if (Color != null)
        Dxf.Write(w, 62, Color.ColorIndex);
    }
  }

  public class Line : Entity
  {
    public Point3d StartPoint { get; set; }
    public Point3d EndPoint { get; set; }

    internal override IEnumerable<Point3d> ExtentPoints()
    {
      return new[] { StartPoint, EndPoint };
    }

    internal override void WriteDxf(TextWriter w)
    {
      WriteCommon(w, "LINE");
      Dxf.Write(w, 10, StartPoint);
      Dxf.Write(w, 11, EndPoint);
    }
  }

  public class Circle : Entity
  {
    public Point3d Center { get; set; }
    public double Radius { get; set; }

    internal override IEnumerable<Point3d> ExtentPoints()
    {
      return new[] { new Point3d(Center.X - Radius, Center.Y - Radius, Center.Z), new Point3d(Center.X + Radius, Center.Y + Radius, Center.Z) };
    }

    internal override void WriteDxf(TextWriter w)
    {
      WriteCommon(w, "CIRCLE");
      Dxf.Write(w, 10, Center);
      Dxf.Write(w, 40, Radius);
    }
  }

  /// <summary>
  /// Angles are in radians, counter-clockwise from the X axis; the DXF file takes degrees.
  /// </summary>
  public class Arc : Circle
  {
    public double StartAngle { get; set; }
    public double EndAngle { get; set; }

    internal override void WriteDxf(TextWriter w)
    {
      WriteCommon(w, "ARC");
      Dxf.Write(w, 10, Center);
      Dxf.Write(w, 40, Radius);
      Dxf.Write(w, 50, StartAngle * 180 / Math.PI);
      Dxf.Write(w, 51, EndAngle * 180 / Math.PI);
    }
  }

  public class Ellipse : Entity
  {
    private Point3d center;
    private Vector3d normal, majorAxis;
    private double ratio, start, end;

    /// <summary>
    /// The major axis is a vector from the center; the minor axis is the ratio times its length.
    /// </summary>
    public void Set(Point3d center, Vector3d unitNormal, Vector3d majorAxis, double radiusRatio, double startAngle, double endAngle)
    {
      this.center = center;
      normal = unitNormal;
      this.majorAxis = majorAxis;
      ratio = radiusRatio;
      start = startAngle;
      end = endAngle;
    }

    internal override IEnumerable<Point3d> ExtentPoints()
    {
      double r = Math.Sqrt(majorAxis.X * majorAxis.X + majorAxis.Y * majorAxis.Y);
      return new[] { new Point3d(center.X - r, center.Y - r, center.Z), new Point3d(center.X + r, center.Y + r, center.Z) };
    }

    internal override void WriteDxf(TextWriter w)
    {
      WriteCommon(w, "ELLIPSE");
      Dxf.Write(w, 10, center);
      Dxf.Write(w, 11, new Point3d(majorAxis.X, majorAxis.Y, majorAxis.Z));
      Dxf.Write(w, 210, new Point3d(normal.X, normal.Y, normal.Z));
      Dxf.Write(w, 40, ratio);
      Dxf.Write(w, 41, start);
      Dxf.Write(w, 42, end);
    }
  }

  public class MText : Entity
  {
    public Point3d Location { get; set; }
    public string Contents { get; set; }
    public double TextHeight { get; set; }
    public ObjectId TextStyleId { get; set; }

    internal override IEnumerable<Point3d> ExtentPoints()
    {
      return new[] { Location };
    }

    internal override void WriteDxf(TextWriter w)
    {
      WriteCommon(w, "MTEXT");
      Dxf.Write(w, 10, Location);
      Dxf.Write(w, 40, TextHeight);
      Dxf.Write(w, 7, (TextStyleId.Object as SymbolTableRecord)?.Name ?? "Standard");
      Dxf.Write(w, 1, Contents);
    }
  }

  public class Leader : Entity
  {
    private readonly List<Point3d> vertices = new List<Point3d>();

    public bool HasArrowHead { get; set; }
    public ObjectId Annotation { get; set; }

    public void AppendVertex(Point3d vertex)
    {
      vertices.Add(vertex);
    }

    /// <summary>
    /// The leader's line is its vertices as given; there is nothing to recompute.
    /// </summary>
    public void EvaluateLeader()
    {
    }

    internal override IEnumerable<Point3d> ExtentPoints()
    {
      return vertices;
    }

    internal override void WriteDxf(TextWriter w)
    {
      WriteCommon(w, "LEADER");
      Dxf.Write(w, 71, HasArrowHead ? 1 : 0);
      Dxf.Write(w, 76, vertices.Count);
      foreach (Point3d p in vertices)
        Dxf.Write(w, 10, p);
    }
  }

  #endregion

  /// <summary>
  /// DXF group codes and values, one per line, numbers in invariant culture.
  /// </summary>
  internal static class Dxf
  {
    internal static void Write(TextWriter w, int code, object value)
    {
      w.WriteLine(code);
      w.WriteLine(Convert.ToString(value, CultureInfo.InvariantCulture));
    }

    internal static void Write(TextWriter w, int code, Point3d p)
    {
      Write(w, code, p.X);
      Write(w, code + 10, p.Y);
      Write(w, code + 20, p.Z);
    }
  }
}
