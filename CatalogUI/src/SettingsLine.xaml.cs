/*
 * Edits the drawing settings of one line category, chosen by its Key: "Part", "CenterLine" or
 * "HelpLine". The control starts disabled. Setting Key makes KeyChanged copy that category's
 * colour, line type, use-actual-layer flag and layer name from Settings.Instance into the
 * dependency properties, then enable the control. After that, each of those four properties has a
 * callback that reads Key again and writes the new value into the matching Settings field. Key
 * must be set before the other values change, since a change made while Key is empty or unknown
 * matches no case and is dropped.
 */
using Interface2D;
using System.Windows;
using System.Windows.Controls;

namespace CatalogUI
{
    /// <summary>
    /// Interaktionslogik für SettingsLine.xaml
    /// </summary>
    public partial class SettingsLine : UserControl
    {
        public static readonly DependencyProperty KeyProperty =
            DependencyProperty.Register("Key", typeof(string),
            typeof(SettingsLine),
            new PropertyMetadata(string.Empty, KeyChanged));

        /// <summary>
        /// The default is read from Settings.Instance.UseLayer once, when the static fields
        /// initialize. There is no change callback, so changes to UseLayer are not written to
        /// Settings here.
        /// </summary>
        public static readonly DependencyProperty UseLayerProperty =
            DependencyProperty.Register("UseLayer", typeof(bool),
            typeof(SettingsLine),
            new PropertyMetadata(Settings.Instance.UseLayer));

        /// <summary>
        /// White is only the initial value; KeyChanged replaces it with the category's stored
        /// colour when that differs.
        /// </summary>
        public static readonly DependencyProperty SelectedColorProperty =
            DependencyProperty.Register("SelectedColor", typeof(LineColor),
            typeof(SettingsLine),
            new PropertyMetadata(LineColor.White, ColorChanged));

        public static readonly DependencyProperty SelectedLineTypeProperty =
            DependencyProperty.Register("SelectedLineType", typeof(LineType),
            typeof(SettingsLine),
            new PropertyMetadata(LineType.Solid, LineTypeChanged));

        public static readonly DependencyProperty UseActualLayerProperty =
            DependencyProperty.Register("UseActualLayer", typeof(bool),
            typeof(SettingsLine),
            new PropertyMetadata(true, UseActualLayerChanged));

        public static readonly DependencyProperty DefinedLayerProperty =
            DependencyProperty.Register("DefinedLayer", typeof(string),
            typeof(SettingsLine),
            new PropertyMetadata(string.Empty, DefinedLayerChanged));


        public SettingsLine()
        {
            InitializeComponent();
            LocUtil.Localize(this);
            // Stays disabled until KeyChanged recognises a category, so a line without a valid Key
            // cannot be edited.
            this.IsEnabled = false;
        }

        public string Key
        {
            get => (string)GetValue(KeyProperty);
            set => SetValue(KeyProperty, value);
        }

        public bool UseLayer
        {
            get => (bool)GetValue(UseLayerProperty);
            set => SetValue(UseLayerProperty, value);
        }

        private static void ColorChanged(DependencyObject d,
                                         DependencyPropertyChangedEventArgs e)
        {
            // The string switch is exact and case-sensitive; a Key that is empty or not one of the
            // three names leaves Settings unchanged. While KeyChanged is loading values, Key
            // already holds its new value, so this callback writes each loaded value straight back
            // to the same field.
            string key = (d as SettingsLine).Key;

            switch (key)
            {
                case "Part":
                    Settings.Instance.PartColor = (LineColor)e.NewValue;
                    break;

                case "CenterLine":
                    Settings.Instance.CenterLineColor = (LineColor)e.NewValue;
                    break;

                case "HelpLine":
                    Settings.Instance.HelpLineColor = (LineColor)e.NewValue;
                    break;
            }
        }

        private static void LineTypeChanged(DependencyObject d,
                                            DependencyPropertyChangedEventArgs e)
        {
            string key = (d as SettingsLine).Key;

            switch (key)
            {
                case "Part":
                    Settings.Instance.PartLineTyp = (LineType)e.NewValue;
                    break;

                case "CenterLine":
                    Settings.Instance.CenterLineLineTyp = (LineType)e.NewValue;
                    break;

                case "HelpLine":
                    Settings.Instance.HelpLineLineTyp = (LineType)e.NewValue;
                    break;
            }
        }

        private static void UseActualLayerChanged(DependencyObject d,
                                                  DependencyPropertyChangedEventArgs e)
        {
            string key = (d as SettingsLine).Key;

            switch (key)
            {
                case "Part":
                    Settings.Instance.PartUseActualLayer = (bool)e.NewValue;
                    break;

                case "CenterLine":
                    Settings.Instance.CenterlineUseActualLayer = (bool)e.NewValue;
                    break;

                case "HelpLine":
                    Settings.Instance.HelplineUseActualLayer = (bool)e.NewValue;
                    break;
            }
        }

        private static void DefinedLayerChanged(DependencyObject d,
                                                DependencyPropertyChangedEventArgs e)
        {
            string key = (d as SettingsLine).Key;

            switch (key)
            {
                case "Part":
                    Settings.Instance.PartLayerName = (string)e.NewValue;
                    break;

                case "CenterLine":
                    Settings.Instance.CenterlineLayerName = (string)e.NewValue;
                    break;

                case "HelpLine":
                    Settings.Instance.HelplineLayerName = (string)e.NewValue;
                    break;
            }
        }

        private static void KeyChanged(DependencyObject d,
                                       DependencyPropertyChangedEventArgs e)
        {
            // Only the new key is used; the old category's settings are left as they were. For
            // example, changing Key from "Part" to "HelpLine" loads the four HelpLine values, and
            // each SetValue that changes a value runs its callback, which now maps to the HelpLine
            // fields.
            string key = (string)e.NewValue;

            switch (key)
            {
                case "Part":
                    // SetValue raises the matching callback only when the value differs from the
                    // current one. For example, a stored Part colour of White keeps the White
                    // default and fires nothing.
                    d.SetValue(SelectedColorProperty, Settings.Instance.PartColor);
                    d.SetValue(SelectedLineTypeProperty, Settings.Instance.PartLineTyp);
                    d.SetValue(UseActualLayerProperty, Settings.Instance.PartUseActualLayer);
                    d.SetValue(DefinedLayerProperty, Settings.Instance.PartLayerName);
                    break;

                case "CenterLine":
                    d.SetValue(SelectedColorProperty, Settings.Instance.CenterLineColor);
                    d.SetValue(SelectedLineTypeProperty, Settings.Instance.CenterLineLineTyp);
                    d.SetValue(UseActualLayerProperty, Settings.Instance.CenterlineUseActualLayer);
                    d.SetValue(DefinedLayerProperty, Settings.Instance.CenterlineLayerName);
                    break;

                case "HelpLine":
                    d.SetValue(SelectedColorProperty, Settings.Instance.HelpLineColor);
                    d.SetValue(SelectedLineTypeProperty, Settings.Instance.HelpLineLineTyp);
                    d.SetValue(UseActualLayerProperty, Settings.Instance.HelplineUseActualLayer);
                    d.SetValue(DefinedLayerProperty, Settings.Instance.HelplineLayerName);
                    break;

                default:
                    // An unrecognised key returns before the control is enabled, so IsEnabled
                    // keeps its current state, which is false if no valid key was ever set.
                    return;
            }

            (d as SettingsLine).IsEnabled = true;
        }
    }
}
