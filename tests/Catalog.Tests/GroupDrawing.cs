using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;
using CatalogDB.Database;
using Draw2D;
using EvriVel;
using Interface2D;
using Xunit;
using Application = Autodesk.AutoCAD.ApplicationServices.Core.Application;

// The stand-in's active drawing and the part factory's data source are shared by all groups.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Catalog.Tests
{
    /// <summary>
    /// Draws every part number of a product group, as the catalog lists it, front and side through
    /// Renderer, the part factory (reading the catalog through DataSourceProvider, as the QUABELIA
    /// command sets it) and AutoCadAdapter into the CAD host stand-in's model space; one test class a
    /// group.
    /// </summary>
    public static class ProductGroup
    {
        public static IEnumerable<object[]> Parts(params int[] tags)
        {
            return tags.SelectMany(tag => Command.GetProduct(tag, Catalogs.All, Nuclear.All)
                                                 .Select(e => new object[] { tag, e.PartNumber }));
        }

        public static void DrawFrontAndSide(int tag, string partNo)
        {
            DRALAVIKPartFactory.Instance.DbDataSource = new DataSourceProvider();
            foreach (Views view in new[] { Views.Front, Views.Side })
            {
                IPartEntry entry = Command.GetProduct(tag, Catalogs.All, Nuclear.All).Single(e => e.PartNumber == partNo);
                Application.DocumentManager.Add(string.Empty);
                using (AutoCadAdapter acad = new AutoCadAdapter())
                    new Renderer(acad).Draw(entry, new Config { View = view });

                // The model space, written as DXF: entities drawn, and no coordinate that isn't a number.
                string file = Path.GetTempFileName();
                Application.DocumentManager.MdiActiveDocument.Database.SaveAs(file, DwgVersion.AC1015);
                string[] dxf = File.ReadAllLines(file);
                File.Delete(file);
                Assert.True(dxf.Count(l => l == "LINE" || l == "ARC" || l == "CIRCLE" || l == "ELLIPSE") > 0, partNo + " " + view + " drew nothing");
                Assert.DoesNotContain(dxf, l => l.Contains("NaN") || l.Contains("Infinity") || l.Contains("∞"));
            }
        }

        class Config : IConfiguration
        {
            public Views View { get; set; }
            public bool MakeBlock => false;
            public bool UseLayer => false;
            public ILineStyle Partline => LineStyle.Default;
            public ILineStyle Centerline => LineStyle.Default;
            public ILineStyle Helpline => LineStyle.Default;
            public IAngle Angle => new Degree(0);
            public bool ShowPointNames => true;
            public bool ShowWindowAfterInsert => false;
            public string ExportDirectory => string.Empty;
        }
    }
}
