/*
 * Connects a general-settings panel to the shared Settings.Instance object in both directions. The
 * constructor builds and localizes the view, then copies the stored language, catalog and nuclear
 * choices into three dependency properties. Each property's change callback writes the new value
 * straight back to Settings.Instance, so any change to these properties, for example from a
 * binding, is stored at once.
 */
using Interface2D;
using System.Windows;
using System.Windows.Controls;

namespace CatalogUI
{
    /// <summary>
    /// Interaction logic for SettingsGeneral.xaml
    /// </summary>
    public partial class SettingsGeneral : UserControl
    {
        /// <summary>
        /// The en_US default only holds until the constructor copies in the stored language.
        /// </summary>
        public static readonly DependencyProperty LanguageRadioButtonProperty =
            DependencyProperty.Register("Language",
                                        typeof(Settings.Languages),
                                        typeof(SettingsGeneral),
                                        new PropertyMetadata(Settings.Languages.en_US, LanguageChanged));

        public static readonly DependencyProperty CatalogRadioButtonProperty =
            DependencyProperty.Register("CatalogRadioButton",
                                        typeof(Catalogs),
                                        typeof(SettingsGeneral),
                                        new PropertyMetadata(Catalogs.All, CatalogChanged));

        public static readonly DependencyProperty NuclearRadioButtonProperty =
            DependencyProperty.Register("NuclearRadioButton",
                                        typeof(Nuclear),
                                        typeof(SettingsGeneral),
                                        new PropertyMetadata(Nuclear.All, NuclearChanged));

        public SettingsGeneral()
        {
            this.InitializeComponent();
            LocUtil.Localize(this);

            // Seeding from Settings fires a change callback only when the stored value differs
            // from the registered default, and that callback just writes the same value back.
            this.SetValue(SettingsGeneral.LanguageRadioButtonProperty,
                          Settings.Instance.Language);

            this.SetValue(SettingsGeneral.CatalogRadioButtonProperty,
                          Settings.Instance.Catalog);

            this.SetValue(SettingsGeneral.NuclearRadioButtonProperty,
                          Settings.Instance.NuclearSel);
        }

        /// <summary>
        /// Always returns Collapsed, so anything bound to it stays hidden.
        /// </summary>
        public Visibility LanguageVisibility => Visibility.Collapsed;

        private static void LanguageChanged(DependencyObject d,
                                            DependencyPropertyChangedEventArgs e)
        {
            // The static callback ignores d, so every instance writes to the same
            // Settings.Instance field.
            Settings.Instance.Language = (Settings.Languages)e.NewValue;
        }

        private static void CatalogChanged(DependencyObject d,
                                           DependencyPropertyChangedEventArgs e)
        {
            Settings.Instance.Catalog = (Catalogs)e.NewValue;
        }

        private static void NuclearChanged(DependencyObject d,
                                           DependencyPropertyChangedEventArgs e)
        {
            Settings.Instance.NuclearSel = (Interface2D.Nuclear)e.NewValue;
        }
    }
}
