using System;

namespace Interface2D
{
    /// <summary>
    /// Produktmerkmal
    /// </summary>
    /// 
    /// <remarks>
    /// Die Klasse dient der einheitlichen Definition der Datenquelle </br>
    /// und der Übergabe der Merkmale an die interne Datei Struktur</br>
    /// </remarks>
    public class Feature : IFeature
    {
        /// <summary>
        /// Kürze für das Produkt Merkmal
        /// </summary>
        public string Description { get; set; }
        /// <summary>
        /// Merkmal Einheit
        /// </summary>
        public string Unit { get; set; }
        /// <summary>
        /// Minimalwert für das Merkmal
        /// </summary>
        public int Min { get { return min; } set { min = value; this.value = Math.Max(min, this.value); } }
        /// <summary>
        /// Maximalwert für das Merkmal
        /// </summary>
        public int Max { get { return max; } set { max = value; this.value = Math.Min(max, this.value); } }
        /// <summary>
        /// Aktueller Merkmalswert
        /// </summary>
        public int Value
        {
            get { return value; }
            set
            {                 
                // Clamps to the range: with Min 5 and Max 20, 30 becomes 20 and 2 becomes 5. If
                // Min is above Max, the outer Math.Max wins and the result is Min.
                this.value = Math.Max(Min, Math.Min(Max, value));

                // Only for the unit "LG" and values above 10, integer division truncates to a
                // multiple of ten: 57 becomes 50, 10 stays 10. This step runs after the clamp, so
                // its result is not clamped again.
                if ((Unit == "LG") && (10 < this.value))     // Längeneinheiten? Telerance für Längeneinheiten werden gesondert behandelt.
                    this.value = (this.value / 10) * 10;
            }
        }

        /// <summary>
        /// All three fields start at 0. Each Min and Max setter pulls value into range without the
        /// LG rounding.
        /// </summary>
        int min, max, value;

        /// <summary>
        /// Constructor für ein Merkmal
        /// </summary>
        /// 
        /// <param name="unit">
        /// Merkamlseinheit
        /// </param>
        /// 
        /// <param name="min">
        /// Minimalwert
        /// </param>
        /// 
        /// <param name="max">
        /// Maximalwert
        /// </param>
        public Feature(string unit, int min, int max)
        {
            this.Description = unit;
            this.Unit = unit;
            // Min is set before Max, so the start value is Max(min, 0) and then capped by max. For
            // example, min 5 and max 20 give 5, and min -10 and max -3 give -3.
            this.Min = min;
            this.Max = max;
        }

        /// <summary>
        /// Constructor für ein Merkmal
        /// </summary>
        /// 
        /// <param name="unit">
        /// Merkamlseinheit
        /// </param>
        /// <param name="min">
        /// Minimalwert
        /// </param>
        ///<param name="max">
        /// Maximalwert
        /// </param>
        /// 
        /// <remarks>
        /// Wird vor wiergegebebn um die Nachkomma Stellen zu unterdrücken.
        /// </remarks>
        public Feature(string unit, double min, double max)
        {
            this.Description = unit;
            this.Unit = unit;
            // The cast truncates toward zero, so 9.7 becomes 9 and -2.5 becomes -2.
            this.Min = (int)min;
            this.Max = (int)max;
        }

        /// <summary>
        /// Constructor für ein Merkmal mit Beschreibung
        /// </summary>
        /// 
        /// <param name="description">
        /// Merkmalskürze
        /// </param>
        /// 
        /// <param name="unit">
        /// Merkmalsenheit
        /// </param>
        /// 
        /// <param name="min">
        /// Minimalwert
        /// </param>
        /// 
        /// <param name="max">
        /// Maximalwert
        /// </param>
        /// 
        public Feature(string description, string unit, int min, int max)
        {
            this.Description = description;
            this.Unit = unit;
            this.Min = min;
            this.Max = max;
        }
    }
}
