using System.Collections.Generic;

namespace Interface2D
{
    /// <summary>
    /// Feld-Wert-Container für die Feldnamen und sien Werte
    /// </summary>
    /// 
    /// <remarks>
    /// Der Container wird benutzt um die physischen Wert eines extern zugewisenen Feldes zu aktualisieren.
    /// </remarks>
    public class Fields : Dictionary<string, object>, Interface2D.IFields
    {
        #region IFields Members

        #endregion IFields Members
    }
}
