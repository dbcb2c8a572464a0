namespace Interface2D
{
    /// <summary>
    /// Linienstil
    /// </summary>
    /// 
    /// <remarks>
    /// Es wird eine einheitliche Implementierung der physischen Linien Styl genutzt.
    /// </remarks>
    public class LineStyle : ILineStyle
    {
        /// <summary>
        /// LineFarbe
        /// </summary>
        public LineColor Color { get; set; }
        /// <summary>
        /// Linientype
        /// </summary>
        public LineType LineType { get; set; }
        /// <summary>
        /// Sepziefischer Linienlayer-Name
        /// </summary>
        public string LayerName { get; set; }
        /// <summary>
        /// Der Aktuellst LineLayer wird genutzt
        /// </summary>
        public bool UseActualLayer { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        public LineStyle()
        {
            // The defaults are a solid white line on the current layer, with no explicit layer
            // name.
            Color = LineColor.White;
            this.LineType = LineType.Solid;
            LayerName = string.Empty;
            UseActualLayer = true;
        }

        /// <summary>
        /// A single shared instance is returned by Default. Because the properties have public
        /// setters, a change to it is seen by every user of Default.
        /// </summary>
        private static LineStyle def = new LineStyle();

        /// <summary>
        /// Default
        /// </summary>
        /// 
        /// <remarks>
        /// Instance der Standard Linien Stils
        /// </remarks>
        public static LineStyle Default { get { return def; } }
    }
}
