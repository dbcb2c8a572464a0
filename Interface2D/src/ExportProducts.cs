using System.Collections.Generic;

namespace Interface2D
{
    /// <summary>
    /// Export Produkt Liste
    /// </summary>
    public class ExportProducts : Dictionary<string, IList<Interface2D.IPartEntry>>, IExportProducts
    {
    }

    /// <summary>
    /// Gruppierte ExportProduct-Listen
    /// </summary>
    public class ExportProductGroups : Dictionary<int, IExportProducts>, IExportProductGroups
    {
    }
}
