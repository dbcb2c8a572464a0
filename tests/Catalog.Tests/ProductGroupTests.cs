/*
 * Runs one xunit theory per product group, each fed by a MemberData property that turns the
 * group's product tags into one case per catalog entry. Parts queries Command.GetProduct over all
 * catalogs and nuclear settings. DrawFrontAndSide runs the same query again to find the entry by
 * part number, so both must see the same catalog. Each case draws the entry once per view, saves
 * the model space as a temporary DXF file and checks that file's text.
 */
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

namespace Catalog.Tests
{
    /// <summary>
    /// Draws every part number of a product group, as the catalog lists it, front and side through
    /// Renderer, the part factory (reading the catalog through DataSourceProvider, as the QUABELIA
    /// command sets it) and AutoCadAdapter into the CAD host stand-in's model space; one test a group.
    /// </summary>
    public class ProductGroupTests
    {
        /// <summary>
        /// xunit runs the catalog query each time it reads these properties, so a tag with no
        /// entries adds no cases rather than failing.
        /// </summary>
        public static IEnumerable<object[]> PG1 => Parts(11, 12, 1615, 1625, 169, 71, 18, 191, 193);
        public static IEnumerable<object[]> PG2 => Parts(20, 209, 21, 22, 25, 26, 27, 28, 291, 299);
        public static IEnumerable<object[]> PG3 => Parts(30, 31, 32, 33, 34, 35, 36, 37, 39);
        public static IEnumerable<object[]> PG4 => Parts(40, 41, 4217, 42, 43, 44, 45, 46, 48, 492, 491);
        public static IEnumerable<object[]> PG5 => Parts(51, 52, 5319, 5329, 54, 57, 58);
        public static IEnumerable<object[]> PG6 => Parts(60, 61, 62, 63, 64, 65);
        public static IEnumerable<object[]> PG7 => Parts(70, 72, 73, 74, 75, 76, 77, 78, 7911, 7917, 7915, 7919, 7926, 793);

        [Theory, MemberData(nameof(PG1))] public void DrawsPG1(int tag, string partNo) => DrawFrontAndSide(tag, partNo);
        [Theory, MemberData(nameof(PG2))] public void DrawsPG2(int tag, string partNo) => DrawFrontAndSide(tag, partNo);
        [Theory, MemberData(nameof(PG3))] public void DrawsPG3(int tag, string partNo) => DrawFrontAndSide(tag, partNo);
        [Theory, MemberData(nameof(PG4))] public void DrawsPG4(int tag, string partNo) => DrawFrontAndSide(tag, partNo);
        [Theory, MemberData(nameof(PG5))] public void DrawsPG5(int tag, string partNo) => DrawFrontAndSide(tag, partNo);
        [Theory, MemberData(nameof(PG6))] public void DrawsPG6(int tag, string partNo) => DrawFrontAndSide(tag, partNo);
        [Theory, MemberData(nameof(PG7))] public void DrawsPG7(int tag, string partNo) => DrawFrontAndSide(tag, partNo);

        static IEnumerable<object[]> Parts(params int[] tags)
        {
            // Each row pairs the tag with one part number, so a tag with three entries yields
            // three cases.
            return tags.SelectMany(tag => Command.GetProduct(tag, Catalogs.All, Nuclear.All)
                                                 .Select(e => new object[] { tag, e.PartNumber }));
        }

        static void DrawFrontAndSide(int tag, string partNo)
        {
            // The factory is reached through a static Instance, so its data source is set again in
            // every case instead of depending on an earlier one.
            DRALAVIKPartFactory.Instance.DbDataSource = new DataSourceProvider();
            // Single fails the case if the part number is absent or listed twice under this tag.
            IPartEntry entry = Command.GetProduct(tag, Catalogs.All, Nuclear.All).Single(e => e.PartNumber == partNo);
            foreach (Views view in new[] { Views.Front, Views.Side })
            {
                Application.DocumentManager.Add(string.Empty);
                // Leaving the using block disposes the adapter before the database is saved below.
                using (AutoCadAdapter acad = new AutoCadAdapter())
                    new Renderer(acad).Draw(entry, new Config { View = view });

                // The model space, written as DXF: entities drawn, and no coordinate that isn't a number.
                string file = Path.GetTempFileName();
                Application.DocumentManager.MdiActiveDocument.Database.SaveAs(file, DwgVersion.AC1015);
                string[] dxf = File.ReadAllLines(file);
                File.Delete(file);
                // DXF writes each group value on its own line, so an entity type shows up as a
                // whole line equal to its name.
                Assert.True(dxf.Count(l => l == "LINE" || l == "ARC" || l == "CIRCLE" || l == "ELLIPSE") > 0, partNo + " " + view + " drew nothing");
                Assert.DoesNotContain(dxf, l => l.Contains("NaN") || l.Contains("Infinity") || l.Contains("∞"));
            }
        }

        /// <summary>
        /// Every case gets the same settings: no block, no layer, default line styles and a zero
        /// angle. Only View changes between the two draws.
        /// </summary>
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
