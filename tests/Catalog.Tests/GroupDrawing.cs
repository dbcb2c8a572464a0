using System;
using System.Collections.Generic;
using System.Linq;
using CatalogDB.Database;
using Draw2D;
using Interface2D;
using Xunit;

namespace Catalog.Tests
{
    /// <summary>
    /// Draws every part number of a product group, as the catalog lists it, front and side
    /// through Renderer and the part factory with the catalog as data source; one test class a group.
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
            DRALAVIKPartFactory.Instance.DbDataSource = new CatalogSource();
            foreach (Views view in new[] { Views.Front, Views.Side })
            {
                IPartEntry entry = Command.GetProduct(tag, Catalogs.All, Nuclear.All).Single(e => e.PartNumber == partNo);
                var cad = new RecordingCad();
                new Renderer(cad).Draw(entry, new Config { View = view });
                Assert.True(cad.Drawn > 0, partNo + " " + view + " drew nothing");
            }
        }

        class CatalogSource : IDataSource
        {
            public IList<IPartEntry> GetPartEntries(int tag, Catalogs catalog, Nuclear nuclear) => Command.GetProduct(tag, catalog, nuclear);
            public IFields GetFields(string TableName, string Filter) => Command.GetFields(TableName, Filter);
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

        class RecordingCad : BaseCadAdapter
        {
            public int Drawn;
            void Check(params double[] values)
            {
                foreach (double v in values)
                    Assert.False(double.IsNaN(v) || double.IsInfinity(v), "a coordinate is not a number");
                Drawn++;
            }
            public override void Text(string text, IPoint2D Pt, int Height, TAlignment Allign) => Check(Pt.x, Pt.y);
            public override void Line(IPoint2D startPt, IPoint2D EndPt) => Check(startPt.x, startPt.y, EndPt.x, EndPt.y);
            public override void Circle(IPoint2D CenterPt, double radius) => Check(CenterPt.x, CenterPt.y, radius);
            public override void Arc(IPoint2D CenterPt, double radius, double StartAngle, double EndAngle) => Check(CenterPt.x, CenterPt.y, radius, StartAngle, EndAngle);
            public override void Lead(IPoint2D StartPoint, IPoint2D EndPoint, string LeadText) => Check(StartPoint.x, EndPoint.y);
            public override void Ellipse(IPoint2D CenterPt, double radiusX, double radiusY) => Check(CenterPt.x, CenterPt.y, radiusX, radiusY);
            public override void EllipseArc(IPoint2D CenterPt, double radiusX, double radiusY, double StartAngle, double EndAngle) => Check(CenterPt.x, CenterPt.y, radiusX, radiusY);
        }
    }
}
