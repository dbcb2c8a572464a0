/*
 * Static entry points that forward product and field lookups to the cached Firebird catalog
 * instance for catalog "2020", so both calls share one database object and its connection
 * settings.
 */
using FirebirdSql.Data.FirebirdClient;
using Interface2D;
using System.Collections.Generic;

namespace CatalogDB.Database
{
    /// <summary>
    /// Commands
    /// </summary>
    public static class Command
    {
        public static List<IPartEntry> GetProduct(int tag, Catalogs catalog, Nuclear nuclear)
        {
            return Firebird.Firebird2DdataDB.GetInstance("2020").GetProduct(tag, catalog, nuclear);
        }

        public static IFields GetFields(string TableName, string Filter)
        {
            return Firebird.Firebird2DdataDB.GetInstance("2020").GetFields(TableName, Filter);
        }
    }
}
