/*
 * Persists the catalogue UI's drawing and filter options as values under one per-user registry
 * key, and exposes them through a lazily created singleton. Each persisted property reads the
 * registry on every get. It maps stored DWORD codes or text back to enums and falls back to a
 * default when the value is absent or unrecognised. Each set writes the value and then raises
 * Changed with the key and the stored form. A few view options (direction, angle, point names,
 * window behaviour) live only in memory. Configuration wraps the singleton in IConfiguration and
 * ILineStyle objects that read through to these properties.
 */
using Interface2D;
using Microsoft.Win32;
using System;
using System.Windows;

namespace CatalogUI
{
    public class Settings
    {
        /// <summary>
        /// system defers to the UI culture captured at startup; en_US and de_DE are fixed choices,
        /// all resolved by LanguageToCulture.
        /// </summary>
        public enum Languages
        {
            en_US,
            de_DE,
            system
        }

        /// <summary>
        /// Registry value names: each persisted property below reads and writes under exactly one
        /// of these names.
        /// </summary>
        public const string regKeyMakeBlock = "MakeBlock";
        public const string regKeyUseLayer = "UseLayer";
        public const string Color = "Color";
        public const string LineTyp = "LineTyp";
        public const string LayerName = "LayerName";
        public const string UseActualLayer = "UseActualLayer";
        // Lines
        public const string Part = "Part";
        public const string CenterLine = "CenterLine";
        public const string HelpLine = "HelpLine";

        /// <summary>
        /// The Part, CenterLine and HelpLine groups each hold a colour code, a line type code, a
        /// layer name and a use-actual-layer flag, one group per line kind.
        /// </summary>
        public const string regKeyPartColor = "PartColor";
        public const string regKeyPartLineTyp = "PartLineTyp";
        public const string regKeyPartLayerName = "PartLayerName";
        public const string regKeyPartUseActualLayer = "PartUseActualLayer";

        public const string regKeyCenterLineColor = "CenterLineColor";
        public const string regKeyCenterLineLineTyp = "CenterLineLineTyp";
        public const string regKeyCenterlineLayerName = "CenterLineLayerName";
        public const string regKeyCenterlineUseActualLayer = "CenterLineUseActualLayer";

        public const string regKeyHelpLineColor = "HelpLineColor";
        public const string regKeyHelpLineLineTyp = "HelpLineLineTyp";
        public const string regKeyHelplineLayerName = "HelpLineLayerName";
        public const string regKeyHelplineUseActualLayer = "HelpLineUseActualLayer";

        public const string regKeyCatalog = "Catalog";
        public const string regKeyNuclearSel = "NuclearSel";

        public const string regKeyDebugMode = "DebugMode";
        public const string regKeyExportDir = "ExportDir";

        public const string regKeyLanguage = "Language";

        /// <summary>
        /// Backing field for Instance; the nested Config and LineStyle classes read it directly.
        /// </summary>
        private static Settings instance;
        private static string regSettings = @"Software\DRALAVIK\QuabeLia\Settings";

        /// <summary>
        /// Captured once when the type is initialised, before any later culture switch, so
        /// LanguageToCulture(system) keeps reporting the culture the process started with.
        /// </summary>
        private static System.Globalization.CultureInfo startupCultureInfo = System.Threading.Thread.CurrentThread.CurrentUICulture;

        /// <summary>
        /// Sets the in-memory defaults, then creates the settings key if it is missing so the
        /// OpenSubKey calls in GetValue and SetValue find it. If creation fails, an error box is
        /// shown and the instance is still built.
        /// </summary>
        private Settings()
        {
            Direction = Views.Front;
            Angle = new Angle { Degree = 0 };
            ShowPointNames = false;
            ShowWindowAfterInsert = true;
            try
            {
                // create key after installation
                Registry.CurrentUser.CreateSubKey(regSettings);
            }
            catch (Exception e)
            {
                MessageBox.Show("Cannot create registry key" + Environment.NewLine + e.Message, "Settings", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        /// <summary>
        /// Created on first access and reused afterwards; every persisted property and every Config
        /// goes through this one object.
        /// </summary>
        public static Settings Instance
        {
            get
            {
                if (instance == null)
                    instance = new Settings();
                return instance;
            }
        }

        /// <summary>
        /// Raised by each SetValue after the registry write, with the value name and the value as
        /// written. Colours and line types arrive as their int codes, and Catalog, NuclearSel and
        /// Language arrive as their text.
        /// </summary>
        internal delegate void ChangedEventHandler(string key, object value);
        internal event ChangedEventHandler Changed;

        /// <summary>
        /// Opens the key read-only for each call and disposes it at once, so every getter sees the
        /// current registry contents; a missing value yields defValue.
        /// </summary>
        private object GetValue(string key, object defValue)
        {
            using (RegistryKey r = Registry.CurrentUser.OpenSubKey(Settings.regSettings, false))
            {
                return r.GetValue(key, defValue);
            }
        }

        /// <summary>
        /// Booleans are stored as DWORD 0 or 1, and any non-zero DWORD reads as true, so 5 gives
        /// true. The int cast requires a DWORD; a string stored under the name fails with
        /// InvalidCastException.
        /// </summary>
        private bool GetValue(string key, bool defValue)
        {
            int value = (int)GetValue(key, defValue ? 1 : 0);
            return value == 0 ? false : true;
        }

        /// <summary>
        /// Reads the int written by ColorToInt and maps it back; when the value is absent,
        /// ColorToInt(defValue) is passed, so the default round-trips. A stored code missing from
        /// the table reads as White rather than defValue, so CenterLineColor with an unknown code
        /// gives White, not Gray.
        /// </summary>
        private LineColor GetValue(string key, LineColor defValue)
        {
            int value = (int)GetValue(key, ColorToInt(defValue));
            switch (value)
            {
                case 0xffffff: return LineColor.White;
                case 0x000000: return LineColor.Black;
                case 0x00ffff: return LineColor.Cyan;
                case 0x0000ff: return LineColor.Blue;
                case 0x808080: return LineColor.Gray;
                case 0xc0c0c0: return LineColor.LightGray;
                case 0x008000: return LineColor.Green;
                case 0xffff00: return LineColor.Yellow;
                case 0xff0000: return LineColor.Red;
                case 0xff00ff: return LineColor.Magenta;
                default: return LineColor.White;
            }
        }

        /// <summary>
        /// Inverse of the table in the colour GetValue; the two switches must stay in step or a
        /// saved colour reads back as White. An enum value without a case writes 0, which reads
        /// back as Black.
        /// </summary>
        internal int ColorToInt(LineColor color)
        {
            switch (color)
            {
                case LineColor.White: return 0x00ffffff;
                case LineColor.Black: return 0x00000000;
                case LineColor.Cyan: return 0x0000ffff;
                case LineColor.Blue: return 0x000000ff;
                case LineColor.Gray: return 0x00808080;
                case LineColor.LightGray: return 0x00c0c0c0;
                case LineColor.Green: return 0x00008000;
                case LineColor.Yellow: return 0x00ffff00;
                case LineColor.Red: return 0x00ff0000;
                case LineColor.Magenta: return 0x00ff00ff;
                default: return 0x00000000;
            }
        }

        /// <summary>
        /// An unknown stored code reads as Solid, whatever defValue is.
        /// </summary>
        private LineType GetValue(string key, LineType defValue)
        {
            // When absent, the code of defValue is passed and mapped straight back:
            // CenterLineLineTyp's DashDot becomes 3, then DashDot again.
            int value = (int)GetValue(key, LineTypeToInt(defValue));
            switch (value)
            {
                case 0: return LineType.Solid;
                case 1: return LineType.Dash;
                case 2: return LineType.Dot;
                case 3: return LineType.DashDot;
                default: return LineType.Solid;
            }
        }

        /// <summary>
        /// Codes 0 to 3 must match the reading switch; an enum value with no case writes 0, read
        /// back as Solid.
        /// </summary>
        internal int LineTypeToInt(LineType lineType)
        {
            switch (lineType)
            {
                case LineType.Solid: return 0;
                case LineType.Dash: return 1;
                case LineType.Dot: return 2;
                case LineType.DashDot: return 3;
                default: return 0;
            }
        }

        /// <summary>
        /// Each SetValue overload opens the key writable per call and raises Changed only after the
        /// write returns; if the write throws, no handler is notified.
        /// </summary>
        private void SetValue(string key, bool value)
        {
            using (RegistryKey r = Registry.CurrentUser.OpenSubKey(Settings.regSettings, true))
            {
                // Written as DWORD 1 or 0 so the bool GetValue overload can cast it back to int;
                // Changed still receives the bool itself.
                r.SetValue(key, (value) ? 1 : 0, RegistryValueKind.DWord);
                if (Changed != null)
                    Changed(key, value);
            }
        }

        /// <summary>
        /// Carries the colour and line-type codes, so Changed receives the int code rather than the
        /// enum.
        /// </summary>
        private void SetValue(string key, int value)
        {
            using (RegistryKey r = Registry.CurrentUser.OpenSubKey(Settings.regSettings, true))
            {
                r.SetValue(key, value, RegistryValueKind.DWord);
                if (Changed != null)
                    Changed(key, value);
            }
        }

        /// <summary>
        /// Layer names, the export directory and the Catalog, NuclearSel and Language text all go
        /// through this overload as registry strings.
        /// </summary>
        private void SetValue(string key, string value)
        {
            using (RegistryKey r = Registry.CurrentUser.OpenSubKey(Settings.regSettings, true))
            {
                r.SetValue(key, value, RegistryValueKind.String);
                if (Changed != null)
                    Changed(key, value);
            }
        }

        public bool MakeBlock
        {
            get { return GetValue(regKeyMakeBlock, false); }
            internal set { SetValue(regKeyMakeBlock, value); }
        }

        public bool UseLayer
        {
            get { return GetValue(regKeyUseLayer, false); }
            internal set { SetValue(regKeyUseLayer, value); }
        }

        /// <summary>
        /// Part lines default to White, Solid, an empty layer name and using the actual layer;
        /// colour and line type are stored as codes via ColorToInt and LineTypeToInt.
        /// </summary>
        public LineColor PartColor
        {
            get { return GetValue(regKeyPartColor, LineColor.White); }
            internal set { SetValue(regKeyPartColor, ColorToInt(value)); }
        }

        public LineType PartLineTyp
        {
            get { return GetValue(regKeyPartLineTyp, LineType.Solid); }
            internal set { SetValue(regKeyPartLineTyp, LineTypeToInt(value)); }
        }

        public string PartLayerName
        {
            // The cast expects a string value; an absent value gives the empty string.
            get { return (string)GetValue(regKeyPartLayerName, ""); }
            internal set { SetValue(regKeyPartLayerName, value); }
        }

        public bool PartUseActualLayer
        {
            // The use-actual-layer flags default to true for all three line kinds.
            get { return GetValue(regKeyPartUseActualLayer, true); }
            internal set { SetValue(regKeyPartUseActualLayer, value); }
        }

        /// <summary>
        /// Centre lines default to Gray, DashDot and layer name "3".
        /// </summary>
        public LineColor CenterLineColor
        {
            get { return GetValue(regKeyCenterLineColor, LineColor.Gray); }
            internal set { SetValue(regKeyCenterLineColor, ColorToInt(value)); }
        }

        public LineType CenterLineLineTyp
        {
            get { return GetValue(regKeyCenterLineLineTyp, LineType.DashDot); }
            internal set { SetValue(regKeyCenterLineLineTyp, LineTypeToInt(value)); }
        }

        public string CenterlineLayerName
        {
            get { return (string)GetValue(regKeyCenterlineLayerName, "3"); }
            internal set { SetValue(regKeyCenterlineLayerName, value); }
        }

        public bool CenterlineUseActualLayer
        {
            get { return GetValue(regKeyCenterlineUseActualLayer, true); }
            internal set { SetValue(regKeyCenterlineUseActualLayer, value); }
        }

        /// <summary>
        /// Help lines default to Cyan, Dash and an empty layer name.
        /// </summary>
        public LineColor HelpLineColor
        {
            get { return GetValue(regKeyHelpLineColor, LineColor.Cyan); }
            internal set { SetValue(regKeyHelpLineColor, ColorToInt(value)); }
        }

        public LineType HelpLineLineTyp
        {
            get { return GetValue(regKeyHelpLineLineTyp, LineType.Dash); }
            internal set { SetValue(regKeyHelpLineLineTyp, LineTypeToInt(value)); }
        }

        public string HelplineLayerName
        {
            get { return (string)GetValue(regKeyHelplineLayerName, ""); }
            internal set { SetValue(regKeyHelplineLayerName, value); }
        }

        public bool HelplineUseActualLayer
        {
            get { return GetValue(regKeyHelplineUseActualLayer, true); }
            internal set { SetValue(regKeyHelplineUseActualLayer, value); }
        }

        /// <summary>
        /// Stored as text: AllCatalogs, MetricCatalog or ImperialCatalog. Any unrecognised text reads as All.
        /// </summary>
        public Catalogs Catalog
        {
            get
            {
                string catalog = (string)GetValue(regKeyCatalog, "AllCatalogs");
                // Matching is case-sensitive, so "metriccatalog" reads as All.
                switch (catalog)
                {
                    case "AllCatalogs": return Catalogs.All;
                    case "MetricCatalog": return Catalogs.Metric;
                    case "ImperialCatalog": return Catalogs.Imperial;
                    default: return Catalogs.All;
                }
            }
            // A Catalogs value outside the three cases writes nothing and raises no Changed.
            internal set
            {
                switch (value)
                {
                    case Catalogs.All: SetValue(regKeyCatalog, "AllCatalogs"); break;
                    case Catalogs.Metric: SetValue(regKeyCatalog, "MetricCatalog"); break;
                    case Catalogs.Imperial: SetValue(regKeyCatalog, "ImperialCatalog"); break;
                }
            }
        }

        /// <summary>
        /// An empty or unrecognised stored text reads as All, and All is written as an empty
        /// string. So "never set" and "explicitly All" look the same.
        /// </summary>
        public Nuclear NuclearSel
        {
            get
            {
                string nuclear = (string)GetValue(regKeyNuclearSel, "");
                switch (nuclear)
                {
                    case "Yes": return Nuclear.Yes;
                    case "No": return Nuclear.No;
                    default: return Nuclear.All;
                }
            }
            // A Nuclear value outside the three cases writes nothing and raises no Changed.
            internal set
            {
                switch (value)
                {
                    case Nuclear.All: SetValue(regKeyNuclearSel, ""); break;
                    case Nuclear.Yes: SetValue(regKeyNuclearSel, "Yes"); break;
                    case Nuclear.No: SetValue(regKeyNuclearSel, "No"); break;
                }
            }
        }

        public bool DebugMode
        {
            get { return GetValue(regKeyDebugMode, false); }
            internal set { SetValue(regKeyDebugMode, value); }
        }

        public string ExportDir
        {
            // Empty when never set; Config.ExportDirectory passes it through unchanged.
            get { return (string)GetValue(regKeyExportDir, string.Empty); }
            internal set { SetValue(regKeyExportDir, value); }
        }

        public Settings.Languages Language
        {
            get
            {
                return Languages.system;
            }
            internal set
            {
                // Writes the culture name, for example "de-DE" for de_DE, or an empty string for
                // system; an undefined enum value returns before anything is written.
                string culture = string.Empty;
                switch (value)
                {
                    case Languages.en_US:
                    case Languages.de_DE:
                        culture = LanguageToCulture(value).Name;
                        break;
                    case Languages.system:
                        culture = string.Empty;
                        break;
                    default:
                        return;
                }
                SetValue(regKeyLanguage, culture);
            }
        }

        /// <summary>
        /// The explicit languages map to fixed cultures. system falls back to the startup culture
        /// only when it is en-US or de-DE, so a process started under fr-FR gets en-US.
        /// </summary>
        public static System.Globalization.CultureInfo LanguageToCulture(Languages language)
        {
            switch (language)
            {
                case Languages.en_US: return System.Globalization.CultureInfo.GetCultureInfo("en-US");
                case Languages.de_DE: return System.Globalization.CultureInfo.GetCultureInfo("de-DE");
                default:
                    string sys = startupCultureInfo.Name;
                    if (sys == "en-US" || sys == "de-DE")
                        return startupCultureInfo;
                    else
                        return System.Globalization.CultureInfo.GetCultureInfo("en-US");
            }
        }

        /// <summary>
        /// Direction, Angle and the two display flags are held only in memory and return to the
        /// constructor defaults each time the process starts.
        /// </summary>
        public Views Direction { get; internal set; }

        public IAngle Angle { get; internal set; }

        public bool ShowPointNames { get; internal set; }
        public bool ShowWindowAfterInsert { get; internal set; }

        /// <summary>
        /// Builds a new Config on each call. Its members read Settings on every access, so later
        /// setting changes show through an existing Config instead of being fixed at creation.
        /// </summary>
        public IConfiguration Configuration { get { return new Config(); } }

        /// <summary>
        /// Adapts the singleton to IConfiguration; each of the three line styles is fixed to its
        /// layer at construction.
        /// </summary>
        private class Config : IConfiguration
        {
            public Config()
            {
                Partline = new LineStyle(Layers.PartLines);
                Centerline = new LineStyle(Layers.CenterLines);
                Helpline = new LineStyle(Layers.HelpLines);
            }

            #region IConfiguration Members

            public ILineStyle Partline { get; private set; }
            public ILineStyle Centerline { get; private set; }
            public ILineStyle Helpline { get; private set; }

            public bool MakeBlock
            {
                get { return Settings.Instance.MakeBlock; }
            }

            public bool UseLayer
            {
                get { return Settings.Instance.UseLayer; }
            }

            public Views View
            {
                get { return Settings.Instance.Direction; }
            }

            /// <summary>
            /// Reads the backing field directly. It is already set, because Configuration is an
            /// instance member and can only be reached through an existing Settings.
            /// </summary>
            public IAngle Angle
            {
                get { return Settings.instance.Angle; }
            }

            public bool ShowPointNames
            {
                get { return Settings.instance.ShowPointNames; }
            }

            public bool ShowWindowAfterInsert
            {
                get { return Settings.instance.ShowWindowAfterInsert; }
            }

            public string ExportDirectory
            {
                get { return Settings.instance.ExportDir; }
            }

            #endregion
        }

        /// <summary>
        /// Routes each ILineStyle member to the part, centre-line or help-line setting chosen by
        /// the layer given at construction. Every access reads the registry. MarkPoints, or any
        /// other layer, throws InvalidOperationException.
        /// </summary>
        private class LineStyle : ILineStyle
        {
            /// <summary>
            /// Chosen at construction and never reassigned, so a LineStyle always reports the same
            /// line kind.
            /// </summary>
            private Layers layer;

            public LineStyle(Layers layer)
            {
                this.layer = layer;
            }

            #region ILineStyle Members

            public LineColor Color
            {
                get
                {
                    switch (layer)
                    {
                        case Layers.PartLines: return Settings.instance.PartColor;
                        case Layers.CenterLines: return Settings.instance.CenterLineColor;
                        case Layers.HelpLines: return Settings.instance.HelpLineColor;
                        case Layers.MarkPoints:
                        default: throw new InvalidOperationException();
                    }
                }
            }

            public LineType LineType
            {
                get
                {
                    switch (layer)
                    {
                        case Layers.PartLines: return Settings.instance.PartLineTyp;
                        case Layers.CenterLines: return Settings.instance.CenterLineLineTyp;
                        case Layers.HelpLines: return Settings.instance.HelpLineLineTyp;
                        case Layers.MarkPoints:
                        default: throw new InvalidOperationException();
                    }
                }
            }

            public string LayerName
            {
                get
                {
                    switch (layer)
                    {
                        case Layers.PartLines: return Settings.instance.PartLayerName;
                        case Layers.CenterLines: return Settings.instance.CenterlineLayerName;
                        case Layers.HelpLines: return Settings.instance.HelplineLayerName;
                        case Layers.MarkPoints:
                        default: throw new InvalidOperationException();
                    }
                }
            }

            public bool UseActualLayer
            {
                get
                {
                    switch (layer)
                    {
                        case Layers.PartLines: return Settings.instance.PartUseActualLayer;
                        case Layers.CenterLines: return Settings.instance.CenterlineUseActualLayer;
                        case Layers.HelpLines: return Settings.instance.HelplineUseActualLayer;
                        case Layers.MarkPoints:
                        default: throw new InvalidOperationException();
                    }
                }
            }

            #endregion
        }
    }
}
