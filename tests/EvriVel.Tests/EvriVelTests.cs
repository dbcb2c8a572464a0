/*
 * Each test draws or exports a catalogue part through Renderer and AutoCadAdapter into a drawing
 * the host's document manager holds. It then saves the drawing or reads the exported files,
 * parsing them as DXF group-code pairs to check coordinates, colours and line types. DrawAt adds a
 * fresh drawing and queues the pick on standard input before the adapter asks for the insertion
 * point.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;
using Draw2D;
using EvriVel;
using Interface2D;
using Xunit;
using Application = Autodesk.AutoCAD.ApplicationServices.Core.Application;

namespace EvriVel.Tests
{
  /// <summary>
  /// EvriVel's drawing and export through Draw2D's Renderer and AutoCadAdapter into the CAD host
  /// stand-in, with parts read from the catalogue through DataSourceProvider. The stand-in's
  /// drawings and standard input are shared, so the tests stay in one class and run one by one.
  /// </summary>
  public class EvriVelTests
  {
    // A part of product 61 with the cut height as its feature (LG 60 to 90).
    const int ProductTag = 61;
    /// <summary>
    /// CatalogPart uses Single, so this number must appear exactly once among product 61's entries.
    /// </summary>
    const string PartNumber = "610050";

    // As the QUABELIA command does, the part factory reads the catalogue through DataSourceProvider.
    static EvriVelTests()
    {
      // The factory is a singleton shared by every test, so the data source is set once here,
      // before any test uses it.
      DRALAVIKPartFactory.Instance.DbDataSource = new DataSourceProvider();
    }

    /// <summary>
    /// Only the line styles and angle have defaults; each test sets View or ExportDirectory, and
    /// the flags stay false.
    /// </summary>
    class Configuration : IConfiguration
    {
      public Views View { get; set; }
      public bool MakeBlock { get; set; }
      public bool UseLayer { get; set; }
      /// <summary>
      /// These styles are what the drawing test finds again through group codes 62 (colour) and 6
      /// (line type).
      /// </summary>
      public ILineStyle Partline { get; set; } = new LineStyle { Color = LineColor.Red, LineType = LineType.Dash };
      public ILineStyle Centerline { get; set; } = new LineStyle { Color = LineColor.Blue, LineType = LineType.DashDot };
      public ILineStyle Helpline { get; set; } = new LineStyle { Color = LineColor.Cyan, LineType = LineType.Dot };
      public IAngle Angle { get; set; } = new Degree(0);
      public bool ShowPointNames { get; set; }
      public bool ShowWindowAfterInsert { get; set; }
      public string ExportDirectory { get; set; }
    }

    /// <summary>
    /// An entity read back from a DXF file: its type and its group codes with their values.
    /// </summary>
    class DxfEntity
    {
      public string Type;
      public List<KeyValuePair<int, string>> Codes = new List<KeyValuePair<int, string>>();
      /// <summary>
      /// Gives the first value for the code, or null when the entity has none.
      /// </summary>
      public string this[int code] { get { return Codes.FirstOrDefault(c => c.Key == code).Value; } }
      /// <summary>
      /// Parses every value with this code in invariant culture; a non-numeric value throws
      /// FormatException.
      /// </summary>
      public IEnumerable<double> All(int code) { return Codes.Where(c => c.Key == code).Select(c => double.Parse(c.Value, CultureInfo.InvariantCulture)); }
    }

    /// <summary>
    /// Reads the file as pairs of lines, a group code and its value; a trailing odd line is
    /// ignored.
    /// </summary>
    static List<DxfEntity> ReadDxf(string file)
    {
      string[] lines = File.ReadAllLines(file);
      List<DxfEntity> entities = new List<DxfEntity>();
      for (int i = 0; i + 1 < lines.Length; i += 2)
      {
        // If the pairing ever gets out of step, a value line lands here and int.Parse throws.
        int code = int.Parse(lines[i].Trim());
        if (code == 0)
        {
          // Reading stops at the first ENDSEC, so only entities of the first section are returned.
          if (lines[i + 1] == "ENDSEC") break;
          // Codes read before the first entity are dropped by the Count check below.
          if (lines[i + 1] != "SECTION") entities.Add(new DxfEntity { Type = lines[i + 1] });
        }
        else if (entities.Count > 0)
          entities[entities.Count - 1].Codes.Add(new KeyValuePair<int, string>(code, lines[i + 1]));
      }
      return entities;
    }

    static IPartEntry CatalogPart(int tag = ProductTag, string partNumber = PartNumber)
    {
      return new DataSourceProvider().GetPartEntries(tag, Catalogs.All, Nuclear.All).Single(p => p.PartNumber == partNumber);
    }

    /// <summary>
    /// Draws the part in a new drawing at the point typed for the pick, and reads the drawing back.
    /// </summary>
    static List<DxfEntity> DrawAt(IPartEntry part, string pickedPoint, Views view = Views.Front)
    {
      // Each call starts a new drawing so earlier draws are not read back; the save below takes
      // the active document, relying on the new one being active.
      Application.DocumentManager.Add(string.Empty);
      // The pick is answered from standard input as "x,y" text.
      Console.SetIn(new StringReader(pickedPoint + Environment.NewLine));
      using (AutoCadAdapter acad = new AutoCadAdapter())
      {
        // Picking before Draw is what the offset check in the drawing test depends on.
        acad.PickInsertionPoint(part.PartNumber);
        new Renderer(acad).Draw(part, new Configuration { View = view });
      }
      string file = Path.GetTempFileName();
      Application.DocumentManager.MdiActiveDocument.Database.SaveAs(file, DwgVersion.AC1015);
      return ReadDxf(file);
    }

    [Fact]
    public void DataSourceProviderListsTheProductsPartsFromTheCatalogue()
    {
      IList<IPartEntry> parts = new DataSourceProvider().GetPartEntries(ProductTag, Catalogs.All, Nuclear.All);

      Assert.Contains(parts, p => p.PartNumber == PartNumber);
      // Every returned entry must carry the requested product tag.
      Assert.All(parts, p => Assert.Equal(ProductTag, p.ProductTag));
    }

    [Fact]
    public void DrawPutsTheCatalogPartAtThePickedPointWithTheConfiguredLineStyles()
    {
      IPartEntry part = CatalogPart();

      List<DxfEntity> atOrigin = DrawAt(part, "0,0");
      List<DxfEntity> atPick = DrawAt(part, "100,50");

      Assert.NotEmpty(atOrigin);
      // Entities are compared by position, so both drawings must emit them in the same order.
      Assert.Equal(atOrigin.Select(e => e.Type), atPick.Select(e => e.Type));
      for (int i = 0; i < atOrigin.Count; i++)
      {
        // Codes 10 and 20 are x and y of the first point; a point at (3, 4) in the origin drawing
        // must be at (103, 54).
        Assert.Equal(atOrigin[i].All(10).Select(x => x + 100), atPick[i].All(10), new Close());
        Assert.Equal(atOrigin[i].All(20).Select(y => y + 50), atPick[i].All(20), new Close());
      }
      // Part lines red and dashed, center lines blue and dash-dotted (ACI 1 and 5).
      Assert.Contains(atPick, e => e[62] == "1" && e[6] == "ACAD_ISO02W100");
      Assert.Contains(atPick, e => e[62] == "5" && e[6] == "ACAD_ISO10W100");
    }

    [Fact]
    public void Typ22SideViewCentreLineReaches20PastTheBodyOnEachSide()
    {
      // 220016 has S = 20: the horizontal centre line (blue) runs from x = -30 to 30.
      List<DxfEntity> side = DrawAt(CatalogPart(22, "220016"), "0,0", Views.Side);

      // Exactly one blue LINE may have both ends (codes 20 and 21) on y = 0.
      DxfEntity centre = side.Single(e => e.Type == "LINE" && e[62] == "5" && e.All(20).Concat(e.All(21)).All(y => y == 0));
      // Both ends' x values are sorted, so the line's direction does not matter.
      Assert.Equal(new[] { -30.0, 30.0 }, centre.All(10).Concat(centre.All(11)).OrderBy(x => x), new Close());
    }

    [Fact]
    public void Typ53_29SideViewChannelToeArcsMeetTheirFlangeLines()
    {
      // 530129's channels are U 100 with R2 = 4.5 and an 8 degree flange slope.
      List<DxfEntity> side = DrawAt(CatalogPart(5329, "530129"), "0,0", Views.Side);
      // Each line adds its start (10, 20) and end (11, 21).
      List<double[]> lineEnds = side.Where(e => e.Type == "LINE")
        .SelectMany(e => new[] { new[] { e.All(10).Single(), e.All(20).Single() }, new[] { e.All(11).Single(), e.All(21).Single() } }).ToList();

      // Toe arcs are picked out by their radius, code 40, matching 4.5 exactly.
      List<DxfEntity> toes = side.Where(e => e.Type == "ARC" && e.All(40).Single() == 4.5).ToList();
      Assert.Equal(4, toes.Count);
      foreach (DxfEntity arc in toes)
        foreach (double angle in arc.All(50).Concat(arc.All(51)))
        {
          // An end point lies at the centre plus the radius at the start (50) or end (51) angle in
          // degrees; 90 gives (cx, cy + 4.5).
          double x = arc.All(10).Single() + 4.5 * Math.Cos(angle * Math.PI / 180);
          double y = arc.All(20).Single() + 4.5 * Math.Sin(angle * Math.PI / 180);
          Assert.Contains(lineEnds, p => Math.Abs(p[0] - x) < 1e-6 && Math.Abs(p[1] - y) < 1e-6);
        }
    }

    /// <summary>
    /// One group keyed 6 holding product "Type_61" with the single part; the files are expected in
    /// a Typ61 folder.
    /// </summary>
    static ExportProductGroups Exports(IPartEntry part)
    {
      ExportProducts products = new ExportProducts();
      products.Add("Type_61", new List<IPartEntry> { part });
      ExportProductGroups groups = new ExportProductGroups();
      groups.Add(6, products);
      return groups;
    }

    [Fact]
    public void ExportWritesFrontAndSideAtTheFirstFeaturesMinMidAndMaxIntoTheTypFolder()
    {
      IPartEntry part = CatalogPart();
      string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
      // The folder is created before the export runs.
      Directory.CreateDirectory(Path.Combine(dir, "Typ61"));
      Application.DocumentManager.Add(string.Empty);

      using (AutoCadAdapter acad = new AutoCadAdapter())
        new Renderer(acad).Export(Exports(part), new Configuration { ExportDirectory = dir });

      // The mid value 75 is rounded down to 70 as LG values are.
      string[] expected = { "Front-LG60", "Side-LG60", "Front-LG70", "Side-LG70", "Front-LG90", "Side-LG90" };
      // Sorting both lists ignores write order; exactly six files must exist.
      Assert.Equal(expected.Select(e => PartNumber + "-" + e + ".dxf").OrderBy(n => n),
                   Directory.GetFiles(Path.Combine(dir, "Typ61")).Select(Path.GetFileName).OrderBy(n => n));
      Assert.All(Directory.GetFiles(Path.Combine(dir, "Typ61")), f => Assert.NotEmpty(ReadDxf(f)));
    }

    [Fact]
    public void ExportRefusesAnEmptyExportDirectory()
    {
      Application.DocumentManager.Add(string.Empty);
      using (AutoCadAdapter acad = new AutoCadAdapter())
      {
        // An empty string, not null, is passed.
        Exception e = Assert.Throws<Exception>(() => new Renderer(acad).Export(Exports(CatalogPart()), new Configuration { ExportDirectory = "" }));
        Assert.Equal("Export directory not specified!", e.Message);
      }
    }

    [Fact]
    public void ThePlugInLoadsWithNoDrawingOpen()
    {
      // Every drawing is closed so Initialize runs with no active document; the test passes if it
      // throws nothing.
      while (Application.DocumentManager.MdiActiveDocument != null)
        Application.DocumentManager.MdiActiveDocument.CloseAndDiscard();

      ((Autodesk.AutoCAD.Runtime.IExtensionApplication)new QuabeLiaAcadAppExt()).Initialize();
    }

    class Close : IEqualityComparer<double>
    {
      public bool Equals(double a, double b) { return Math.Abs(a - b) < 1e-6; }
      /// <summary>
      /// Returning 0 hashes all values alike, leaving Equals and its 1e-6 tolerance to decide.
      /// </summary>
      public int GetHashCode(double d) { return 0; }
    }
  }
}
