/*
 * Ties the drawing panel's MakeBlock and UseLayer dependency properties to the persisted settings.
 * Their defaults come from the registry when the type initialises, and each change writes back
 * through Settings.
 */
using Interface2D;
using System.Windows;
using System.Windows.Controls;

namespace CatalogUI
{
    /// <summary>
    /// Interaction logic for SettingsDrawing.xaml
    /// </summary>
    public partial class SettingsDrawing : UserControl
    {
        /// <summary>
        /// Default values are read once, at type initialisation; registry changes made later do not
        /// alter them.
        /// </summary>
        public static readonly DependencyProperty MakeBlockProperty = DependencyProperty.Register("MakeBlock", typeof(bool), typeof(SettingsDrawing), new PropertyMetadata(Settings.Instance.MakeBlock, MakeBlockChanged));
        public static readonly DependencyProperty UseLayerProperty = DependencyProperty.Register("UseLayer", typeof(bool), typeof(SettingsDrawing), new PropertyMetadata(Settings.Instance.UseLayer, UseLayerChanged));

        public SettingsDrawing()
        {
            InitializeComponent();
            LocUtil.Localize(this);
        }

        /// <summary>
        /// WPF calls this only when the value actually changes, so setting the same value again
        /// writes nothing.
        /// </summary>
        private static void MakeBlockChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            Settings.Instance.MakeBlock = (bool)e.NewValue;
        }

        private static void UseLayerChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            Settings.Instance.UseLayer = (bool)e.NewValue;
        }
    }
}
