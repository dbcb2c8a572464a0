using System;
using System.Collections.Generic;

namespace Interface2D
{
    /// <summary>
    /// Datenquelle Handling
    /// </summary>
    /// 
    /// <remarks>
    /// Spezifische Datenabfragen sind immer aus der Datenquelle heraus zu generieren.
    /// </remarks>
    public interface IDataSource
    {
        /// <summary>
        /// GetPartEntries
        /// </summary>
        /// 
        /// <param name="tag">
        /// ProduktMix-Tag
        /// </param>
        /// 
        /// <param name="catalog">
        /// Katalog
        /// </param>
        /// 
        /// <param name="nuclear">
        /// Nuklear-Type
        /// </param>
        /// 
        /// <returns>
        /// Liste IAssemblerRoutines
        /// </returns>
        IList<Interface2D.IPartEntry> GetPartEntries(int tag, Catalogs catalog, Nuclear nuclear);

        /// <summary>
        /// GetFields
        /// </summary>
        /// 
        /// <param name="TableName">
        /// Tabellen Name
        /// </param>
        /// 
        /// <param name="Filter">
        /// Filter
        /// </param>
        /// 
        /// <returns>
        /// Feld-Wert Container
        /// </returns>
        IFields GetFields(string TableName, string Filter);
    }
    /// <summary>
    /// Container für physischen Wert der Merkmale
    /// </summary>
    public interface IFields : System.Collections.Generic.IDictionary<string, object>
    { }
    /// <summary>
    /// Gruppierte ExportProduct-Liste
    /// </summary>
    public interface IExportProductGroups : System.Collections.Generic.IDictionary<int, IExportProducts> { }
    /// <summary>
    /// Zuweisung ProduktMix-Liste nach PartNummer
    /// </summary>
    public interface IExportProducts : System.Collections.Generic.IDictionary<string, IList<IPartEntry>> { }
}
