// Stand-in for the CAD host's (AutoCAD's) application, document and editor API: only the members
// that EvriVel calls, written from its callers. The editor writes to the console and reads picked
// points as "x,y" lines from standard input.
using System;
using System.Collections.Generic;
using System.Globalization;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;

namespace Autodesk.AutoCAD.ApplicationServices.Core
{
  public static class Application
  {
    private static readonly Dictionary<string, object> systemVariables =
      new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase) { { "cvport", (short)2 } };

    public static DocumentCollection DocumentManager { get; } = new DocumentCollection();

    /// <summary>
    /// Only the variables the plug-in reads are known; CVPORT 2 means model space is active.
    /// </summary>
    public static object GetSystemVariable(string name)
    {
      return systemVariables[name];
    }

    public static void UpdateScreen()
    {
    }
  }
}

namespace Autodesk.AutoCAD.ApplicationServices
{
  public static class Application
  {
    /// <summary>
    /// The host reports release 23 (the 2019 release), the one the plug-in is compiled for.
    /// </summary>
    public static Version Version { get; } = new Version(23, 0);

    public static DocumentCollection DocumentManager
    {
      get { return Core.Application.DocumentManager; }
    }
  }

  /// <summary>
  /// The open drawings; the one added last is the active one. The host starts with one drawing open.
  /// </summary>
  public class DocumentCollection
  {
    private readonly List<Document> documents = new List<Document>();

    internal DocumentCollection()
    {
      Add(string.Empty);
    }

    public Document MdiActiveDocument
    {
      get { return documents.Count == 0 ? null : documents[documents.Count - 1]; }
    }

    public Document Add(string templateFileName)
    {
      Document doc = new Document(this);
      documents.Add(doc);
      return doc;
    }

    internal void Close(Document doc)
    {
      documents.Remove(doc);
    }
  }

  public class Document
  {
    private readonly DocumentCollection owner;

    internal Document(DocumentCollection owner)
    {
      this.owner = owner;
      Database = new Database();
      Editor = new Editor(this);
    }

    public Database Database { get; }
    public Editor Editor { get; }

    public DocumentLock LockDocument()
    {
      return new DocumentLock();
    }

    public void CloseAndDiscard()
    {
      owner.Close(this);
    }
  }

  public class DocumentLock : IDisposable
  {
    public void Dispose()
    {
    }
  }
}

namespace Autodesk.AutoCAD.EditorInput
{
  using Autodesk.AutoCAD.ApplicationServices;
  using Autodesk.AutoCAD.Geometry;

  public enum PromptStatus { OK, Error, Cancel }

  public class PromptPointOptions
  {
    public PromptPointOptions(string message)
    {
      Message = message;
    }

    public string Message { get; }
  }

  public class PromptPointResult
  {
    internal PromptPointResult(PromptStatus status, Point3d value)
    {
      Status = status;
      Value = value;
    }

    public PromptStatus Status { get; }
    public Point3d Value { get; }
  }

  public class Editor
  {
    private double viewWidth = 420, viewHeight = 297;
    private Point2d viewCenter = new Point2d(210, 148.5);

    internal Editor(Document document)
    {
      Document = document;
    }

    public Document Document { get; }

    public void WriteMessage(string message)
    {
      Console.Write(message);
    }

    /// <summary>
    /// Prints the prompt and reads one "x,y" (or "x,y,z") line from standard input; the end of the
    /// input cancels, a line that isn't a point is an error.
    /// </summary>
    public PromptPointResult GetPoint(PromptPointOptions options)
    {
      Console.Write(options.Message);
      string line = Console.ReadLine();
      if (line == null)
        return new PromptPointResult(PromptStatus.Cancel, new Point3d(0, 0, 0));
      string[] parts = line.Split(',');
      double[] xyz = new double[3];
      for (int i = 0; i < parts.Length; i++)
      {
        if (parts.Length < 2 || parts.Length > 3 || !double.TryParse(parts[i].Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out xyz[i]))
          return new PromptPointResult(PromptStatus.Error, new Point3d(0, 0, 0));
      }
      return new PromptPointResult(PromptStatus.OK, new Point3d(xyz[0], xyz[1], xyz[2]));
    }

    /// <summary>
    /// The view of a plain top-down drawing: looking down Z at the target (origin) without twist.
    /// </summary>
    public ViewTableRecord GetCurrentView()
    {
      return new ViewTableRecord { Width = viewWidth, Height = viewHeight, CenterPoint = viewCenter };
    }

    public void SetCurrentView(ViewTableRecord view)
    {
      viewWidth = view.Width;
      viewHeight = view.Height;
      viewCenter = view.CenterPoint;
    }
  }
}
