using System.Collections.Generic;

namespace Interface2D
{
    /// <summary>
    /// Assemblerroutine des ProduktMix
    /// </summary>
    /// 
    /// <remarks>
    /// Die Klasse dient der einheitlichen Definition für die Datenquelle </br>
    /// und die Übergabe der Produkte an diese interne Datei Struktur
    /// </remarks>
    public class PartEntry : Interface2D.IPartEntry
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// 
        /// <param name="product_tag">
        /// ProduktMix-Tag
        /// </param>
        /// 
        public PartEntry(int product_tag)
        {
            // Without a part number, PartNumber is set to an empty string rather than null, so
            // ToString still returns a string.
            this.ProductTag = product_tag;
            this.PartNumber = string.Empty;
            // Both constructors create an empty Features list, so Add and callers can use it
            // without a null check.
            this.Features = new List<Interface2D.IFeature>();
        }
        /// <summary>
        /// Constructor
        /// </summary>
        /// 
        /// <param name="partNumber">
        /// Mixnummer
        /// </param>
        /// 
        /// <param name="product_tag">
        /// ProduktMix-Tag
        /// </param>
        /// 
        public PartEntry(string partNumber, int product_tag)
        {
            this.ProductTag = product_tag;
            // The part number is stored as passed, so a null argument leaves PartNumber null and
            // ToString then returns null.
            this.PartNumber = partNumber;

            this.Features = new List<Interface2D.IFeature>();
        }
        #region IAssemblerRouine Member

        /// <summary>
        /// Einfügen von Merkmalen
        /// </summary>
        public IPartEntry Add(IFeature f)
        {
            this.Features.Add(f);
            // Returns this entry so calls can be chained, e.g. entry.Add(a).Add(b).
            return this;
        }
        /// <summary>
        /// PartNumber
        /// </summary>
        public string PartNumber { get; set; }
        /// <summary>
        /// Liste mit Merkmalen
        /// </summary>
        public IList<IFeature> Features { get; set; }
        /// <summary>
        /// ProductMix-Tag
        /// </summary>
        public int ProductTag { get; set; }
        /// <summary>
        /// ToString
        /// </summary>
        /// 
        /// <returns>
        /// PartNumber
        /// </returns>
        public override string ToString()
        {
            // Returns the bare part number, which is empty for entries built from the tag alone.
            return PartNumber;
        }

        #endregion IAssemblerRouine Member
    }
}
