using System;
using System.Collections.Generic;

namespace Interface2D
{
    /// <summary>
    /// Enum für die Sichten
    /// </summary>
    public enum Views
    {
        /// <summary>
        /// Standard Vorderansicht
        /// </summary>
        Front,
        /// <summary>
        /// Seitenansicht
        /// </summary>
        Side
    }
    /// <summary>
    /// Winkel Handling unter unterschiedlichen Winkelheiten (gedacht für diverse Exportformate)
    /// </summary>
    public interface IAngle
    {
        /// <summary>
        /// Winkelangabe im Degree (Grad)
        /// </summary>
        double Degree { get; }
        /// <summary>
        /// Winkelangabe in Kreiszahl (Pi)
        /// </summary>
        double Radian { get; }
    }

    /// <summary>
    /// Quellen Konfigurations Interface
    /// </summary>
    public interface IConfiguration
    {
        /// <summary>
        /// Zu erzeugende Sicht (Vorder oder Seitenansicht)
        /// </summary>
        Views View { get; }
        /// <summary>
        /// Die Bauteile werden als Block eingefügt
        /// </summary>
        bool MakeBlock { get; }
        /// <summary>
        /// Die Designlayer werden aktiviert, optional
        /// </summary>
        bool UseLayer { get; }
        /// <summary>
        /// Linienstil für die Produktlinien
        /// </summary>
        ILineStyle Partline { get; }
        /// <summary>
        /// Linienstil für die Mittelachsen
        /// </summary>
        ILineStyle Centerline { get; }
        /// <summary>
        /// Linienstil für die Hilfslinien
        /// </summary>
        ILineStyle Helpline { get; }
        /// <summary>
        /// Orientierung der Bauteile
        /// </summary>
        IAngle Angle { get; }
        /// <summary>
        /// Punktnamen für Bemaßungen werden eingebutzt
        /// </summary>
        bool ShowPointNames { get; }
        /// <summary>
        /// 2D-CAD-Zeichnungsfenster wird mit nach dem Export aktiviert
        /// </summary>
        bool ShowWindowAfterInsert { get; }
        /// <summary>
        /// Exportpfad festgelegt
        /// </summary>
        string ExportDirectory { get; }
    }

    /// <summary>
    /// Merkmal für Produktmerkmale
    /// </summary>
    public interface IFeature
    {
        /// <summary>
        /// Kürze für das Produkt Merkmal
        /// </summary>
        string Description { get; }
        /// <summary>
        /// Merkmal Einheit
        /// </summary>
        string Unit { get; }
        /// <summary>
        /// Minimalwert für das Merkmal
        /// </summary>
        int Min { get; }
        /// <summary>
        /// Maximalwert für das Merkmal
        /// </summary>
        int Max { get; }
        /// <summary>
        /// Aktueller Merkmalswert
        /// </summary>
        int Value { get; set; }
    }

    /// <summary>
    /// Linienstil für die unterschiedlichen Linientypen
    /// </summary>
    public interface ILineStyle
    {
        /// <summary>
        /// LineFarbe
        /// </summary>
        LineColor Color { get; }
        /// <summary>
        /// Linientype
        /// </summary>
        LineType LineType { get; }
        /// <summary>
        /// Sepziefischer Linienlayer-Name
        /// </summary>
        string LayerName { get; }
        /// <summary>
        /// Der Aktuellst LineLayer wird genutzt
        /// </summary>
        bool UseActualLayer { get; }
    }

    /// <summary>
    /// Produkteintrag mit Merkmalen
    /// </summary>
    public interface IPartEntry
    {
        /// <summary>
        /// PartNumber
        /// </summary>
        string PartNumber { get; }
        /// <summary>
        /// Liste mit Merkmalen
        /// </summary>
        IList<IFeature> Features { get; }
        /// <summary>
        /// ProductMix-Tag
        /// </summary>
        int ProductTag { get; }
    }
}
