using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace CatalogUI.Windows
{
    /// <summary>
    /// Shows how far an export has come: the group, the product, the part within its product and
    /// the part among all parts. Its handlers fit the Renderer's progress events.
    /// </summary>
    public partial class ExportProgress : Window
    {
        /// <summary>
        /// The one CancelEventArgs the export checks before each group, product and part.
        /// </summary>
        private CancelEventArgs cancelArgs;

        public ExportProgress()
        {
            InitializeComponent();
            LocUtil.Localize(this);
        }

        public void ProgressGroups(int Count, int Index, int Current)
        {
            ShowProgress(groupsText, groupsBar, Count, Index, Current.ToString());
        }

        public void ProgressProducts(int Count, int Index, string Current)
        {
            ShowProgress(productsText, productsBar, Count, Index, Current);
        }

        public void ProgressParts(int Count, int Index, string Current)
        {
            ShowProgress(partsText, partsBar, Count, Index, Current);
        }

        public void ProgressAllParts(int Count, int Index, string Current, CancelEventArgs e)
        {
            cancelArgs = e;
            ShowProgress(allPartsText, allPartsBar, Count, Index, Current);
        }

        private void ShowProgress(TextBlock text, ProgressBar bar, int count, int index, string current)
        {
            text.Text = string.Format("{0} / {1}: {2}", index, count, current);
            bar.Maximum = count;
            bar.Value = index;
        }

        /// <summary>
        /// Before the first part is reported there is nothing to cancel yet.
        /// </summary>
        private void Cancel_Click(object sender, RoutedEventArgs e)
        {
            if (cancelArgs != null)
                cancelArgs.Cancel = true;
        }
    }
}
