using System;
using System.Windows;
using System.Windows.Controls;

using Interface2D;

namespace CatalogUI
{
    /// <summary>
    /// Shows one feature of the selected part and lets the user set its value between Min and Max.
    /// </summary>
    public partial class Feature : UserControl
    {
        public static readonly DependencyProperty DataProperty = DependencyProperty.Register("Data", typeof(IFeature), typeof(Feature), new PropertyMetadata(null, DataChanged));

        public Feature()
        {
            InitializeComponent();
            LocUtil.Localize(this);
        }

        public IFeature Data
        {
            get { return (IFeature)GetValue(DataProperty); }
            set { SetValue(DataProperty, value); }
        }

        private static void DataChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            Feature control = d as Feature;
            IFeature feature = (IFeature)e.NewValue;

            // Setting the range may move the slider, which writes into the feature, so its value is
            // kept first and set last.
            int current = feature.Value;
            control.description.Text = feature.Description;
            control.unit.Text = feature.Unit;
            control.slider.Minimum = feature.Min;
            control.slider.Maximum = feature.Max;
            control.slider.Value = current;
            control.valueText.Text = feature.Value.ToString();
        }

        /// <summary>
        /// The feature clamps (and rounds lengths) what it is given; the text shows what it kept.
        /// </summary>
        private void Slider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (Data != null)
            {
                Data.Value = (int)Math.Round(e.NewValue);
                valueText.Text = Data.Value.ToString();
            }
        }
    }
}
