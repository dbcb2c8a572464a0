using System.ComponentModel;
using System.Windows;
using System.Windows.Media;
using System.Windows.Shapes;

using Draw2D;
using Interface2D;

namespace CatalogUI
{
    /// <summary>
    /// The catalogue: product groups, their products and parts, a preview of the selected part and
    /// the settings. Drawing into the CAD application and exporting are left to the handlers of
    /// DrawPart and Export.
    /// </summary>
    public partial class CatalogWindow : Window
    {
        public delegate void DrawPartEventHandler(IPartEntry part, IConfiguration configuration);
        public delegate void ExportEventHandler(IExportProductGroups parts, IConfiguration configuration);

        public event DrawPartEventHandler DrawPart;
        public event ExportEventHandler Export;

        private Renderer previewRenderer;

        public CatalogWindow()
        {
            InitializeComponent();
            LocUtil.Localize(this);

            previewRenderer = new Renderer(new CadCanvasAdapter(previewCanvas));

            partSelection.DrawPart += part => DrawPart?.Invoke(part, Settings.Instance.Configuration);
            partSelection.Export += parts => Export?.Invoke(parts, Settings.Instance.Configuration);

            // The preview follows the selected part and the values it is drawn with.
            foreach (DependencyProperty property in new[] { PartSelection.PartNoProperty, PartSelection.DirectionProperty, PartSelection.AngleProperty, PartSelection.ShowPointNamesProperty })
            {
                DependencyPropertyDescriptor.FromProperty(property, typeof(PartSelection)).AddValueChanged(partSelection, Preview);
            }
        }

        public IDataSource DataSource
        {
            get { return partSelection.DataSource; }
            set { partSelection.DataSource = value; }
        }

        /// <summary>
        /// Draws the selected part on the preview canvas, and sizes the canvas to the drawing so the
        /// Viewbox around it shows the whole part.
        /// </summary>
        private void Preview(object sender, System.EventArgs e)
        {
            IPartEntry part = partSelection.listBoxParts.SelectedItem as IPartEntry;

            if (part == null)
            {
                previewCanvas.Children.Clear();
                return;
            }

            previewRenderer.Draw(part, Settings.Instance.Configuration);

            Rect bounds = Rect.Empty;
            foreach (Path path in previewCanvas.Children)
            {
                bounds.Union(path.Data.Bounds);
            }
            if (!bounds.IsEmpty)
            {
                previewCanvas.Width = bounds.Width;
                previewCanvas.Height = bounds.Height;
                previewCanvas.RenderTransform = new TranslateTransform(-bounds.X, -bounds.Y);
            }
        }
    }
}
