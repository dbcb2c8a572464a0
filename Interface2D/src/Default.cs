using System;

namespace Interface2D
{
    /// <summary>
    /// ProduktMix-Katalog
    /// </summary>
    /// 
    /// <remarks>
    /// Es wird ein Katalog für die ProduktMix außerhalb und durch den ProduktMix vorgegeben.
    /// </remarks>
    public enum Catalogs
    {
        /// <summary>
        /// Alle: Imperial und Metrisch gemischt
        /// </summary>
        All = 0,
        /// <summary>
        /// Metrisch
        /// </summary>
        Metric = 1,
        /// <summary>
        /// Imperial
        /// </summary>
        Imperial = 2
    }

    /// <summary>
    /// ProduktMix-Nuklear-Type
    /// </summary>
    public enum Nuclear
    {
        /// <summary>
        /// Alle: Ex- und Nicht-Ex-gemischt
        /// </summary>
        All = 0,
        /// <summary>
        /// Ex: Explosions-Geschützt
        /// </summary>
        Yes = 1,
        /// <summary>
        /// Nicht-Ex
        /// </summary>
        No = 2
    }

    /// <summary>
    /// Provietäre- und Standard-Layer für die Randlinien
    /// </summary>
    public enum Layers
    {
        /// <summary>
        /// Standard-CAD Produktlinie Layer
        /// </summary>
        PartLines = 0,
        /// <summary>
        /// Standard-CAD Mittenlinien-Layer
        /// </summary>
        CenterLines = 1,
        /// <summary>
        /// Standard-CAD Hilfslinien-Layer
        /// </summary>
        HelpLines = 3,
        /// <summary>
        /// Standard-CAD Mess-Punkte-Layer
        /// </summary>
        MarkPoints = 4,
    }

    /// <summary>
    /// Linien Farbe für den CAD-Layer
    /// </summary>
    public enum LineColor : int
    {
        /// <summary>
        /// Weiß
        /// </summary>
        White=0,
        /// <summary>
        /// Schwarz
        /// </summary>
        Black=1,
        /// <summary>
        /// Gelb
        /// </summary>
        Yellow=2,
        /// <summary>
        /// Rot
        /// </summary>
        Red = 3,
        /// <summary>
        /// Grau
        /// </summary>
        Gray = 4,
        /// <summary>
        /// Hellgrau
        /// </summary>
        LightGray = 5,
        /// <summary>
        /// Grün
        /// </summary>
        Green = 6,
        /// <summary>
        /// Cyan
        /// </summary>
        Cyan = 7,
        /// <summary>
        /// Blau
        /// </summary>
        Blue = 8,
        /// <summary>
        /// Magent-Rot
        /// </summary>
        Magenta = 9
    }

    /// <summary>
    /// Linien-Type
    /// </summary>
    public enum LineType : int
    {
        /// <summary>
        /// Solid
        /// </summary>
        Solid = 0,
        /// <summary>
        /// Strichlierte
        /// </summary>
        Dash = 1,
        /// <summary>
        /// Punktuelle
        /// </summary>
        Dot = 2,
        /// <summary>
        /// Strich-Punkt
        /// </summary>
        DashDot = 3
    }
}
