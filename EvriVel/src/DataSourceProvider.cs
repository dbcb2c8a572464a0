/*
 * Forwards part-entry and field lookups unchanged to the static CatalogDB command object, one call
 * per interface method.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Interface2D;
using Database = CatalogDB.Database;

namespace EvriVel
{
  /// <summary>
  /// Database failures show a message box and return an empty result, so callers never see the
  /// exception.
  /// </summary>
  class DataSourceProvider : IDataSource
  {
    #region IDataSource Members

    public IList<IPartEntry> GetPartEntries(Int32 tag, Catalogs catalog, Nuclear nuclear)
    {
      try
      {
        return Database.Command.GetProduct(tag, catalog, nuclear);
      }
      catch (Exception ex)
      {
        // The message box is modal, so the lookup does not return until the user dismisses the
        // error.
        MessageBox.Show(ex.Message, "Database failure", MessageBoxButtons.OK, MessageBoxIcon.Error);
        // Returning an empty list makes a failed query look the same to the caller as one that
        // found no parts.
        return new List<IPartEntry>();
      }
    }

    public IFields GetFields(string TableName, string Filter)
    {
      try
      {
        return Database.Command.GetFields(TableName, Filter);
      }
      catch (Exception ex)
      {
        MessageBox.Show(ex.Message, "Database failure", MessageBoxButtons.OK, MessageBoxIcon.Error);
        // As with the part lookup, a failure returns a newly created Fields object rather than
        // null.
        return new Fields();
      }
    }

    #endregion
  }
}
