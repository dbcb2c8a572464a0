/*
 * Checks the catalog queries against product group 99: GetProduct's entries, their features and
 * its catalog and nuclear filters, and GetFields' lookup of one dimension row, both with and
 * without a match. Entries turns a filtered query into one sorted, comma-joined string, so each
 * filter case compares a single value.
 */
using System;
using System.Linq;
using CatalogDB.Database;
using Interface2D;
using Xunit;

namespace CatalogDB.Tests
{
    /// <summary>
    /// Reads the catalog database that the build makes from CatalogDB/database/DRALAVIK2DCATALOG2020.sql
    /// (test product group 99, dimension table Typ99, beam 'U 100').
    /// </summary>
    public class CatalogDBTests
    {
        static string Entries(Catalogs catalog, Nuclear nuclear)
        {
            // Sorting removes any dependence on the order in which the query returns rows. For
            // example, Metric with Nuclear.All gives "990110,990120".
            return string.Join(",", Command.GetProduct(99, catalog, nuclear).Select(e => e.PartNumber).OrderBy(s => s));
        }

        [Fact]
        public void GetProductListsEntriesWithFeatures()
        {
            // Ordering by part number fixes which entries entries[0], [1] and [2] are in the
            // feature checks below.
            var entries = Command.GetProduct(99, Catalogs.All, Nuclear.All).OrderBy(e => e.PartNumber).ToList();

            Assert.Equal(new[] { "990110", "990120", "990130" }, entries.Select(e => e.PartNumber));
            Assert.All(entries, e => Assert.Equal(99, e.ProductTag));
            // Each feature is formatted as unit, minimum and maximum, so 990110 must carry DN
            // 15-50 and then LG 100-500, in that order.
            Assert.Equal(new[] { "DN 15-50", "LG 100-500" }, entries[0].Features.Select(f => $"{f.Unit} {f.Min}-{f.Max}"));
            Assert.Equal(new[] { "DN 65-100" }, entries[1].Features.Select(f => $"{f.Unit} {f.Min}-{f.Max}"));
            Assert.Empty(entries[2].Features);
        }

        /// <summary>
        /// Each row is one filter pair. As the expected lists show, Catalogs.All and Nuclear.All
        /// leave their side unfiltered.
        /// </summary>
        [Theory]
        [InlineData(Catalogs.Metric, Nuclear.All, "990110,990120")]
        [InlineData(Catalogs.Imperial, Nuclear.All, "990130")]
        [InlineData(Catalogs.All, Nuclear.Yes, "990120")]
        [InlineData(Catalogs.All, Nuclear.No, "990110,990130")]
        public void GetProductFiltersByCatalogAndNuclear(Catalogs catalog, Nuclear nuclear, string expected)
        {
            Assert.Equal(expected, Entries(catalog, nuclear));
        }

        [Fact]
        public void GetFieldsJoinsTheProductToItsDimensionRow()
        {
            // 990130 shares the geometry 9901 with 990110.
            IFields fields = Command.GetFields("Typ99", "t1.type = '990130'");

            Assert.Equal("990130", fields["TYPE"]);
            Assert.Equal("9901", fields["TYP"]);
            Assert.Equal(21.3, Convert.ToDouble(fields["DA"]));
            Assert.Equal(120.0, Convert.ToDouble(fields["L"]));
        }

        [Fact]
        public void GetFieldsReadsUProfilesDirectly()
        {
            // The condition names Beam directly, with no t1 alias, and the row it finds has no
            // TYPE column.
            IFields fields = Command.GetFields("U_Profiles", "Beam = 'U 100'");

            Assert.Equal("U 100", fields["BEAM"]);
            Assert.Equal(100.0, Convert.ToDouble(fields["HEIGHT"]));
            Assert.False(fields.ContainsKey("TYPE"));
        }

        [Fact]
        public void GetFieldsWithoutRowFails()
        {
            // A missing row throws NoDataException, and its message carries the where clause that
            // found nothing.
            var e = Assert.Throws<NoDataException>(() => Command.GetFields("Typ99", "t1.type = '990199'"));
            Assert.StartsWith("No data retrieved by SQL statement", e.Message);
            Assert.Contains("t1.type = '990199'", e.Message);
        }
    }
}
