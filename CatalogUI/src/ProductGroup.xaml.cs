using System.Windows;
using System.Windows.Controls;

namespace CatalogUI
{
    /// <summary>
    /// Lets the user pick the settings page or one of the product groups.
    /// </summary>
    public partial class ProductGroup : UserControl
    {
        /// <summary>
        /// Settings is not a product group: it stands for the settings page. The groups' values
        /// are the keys of an export's groups.
        /// </summary>
        public enum ProductGroups
        {
            Settings,
            PG1,
            PG2,
            PG3,
            PG4,
            PG5,
            PG6,
            PG7
        }

        /// <summary>
        /// PG1 is the group ProductContainer starts with.
        /// </summary>
        public static readonly DependencyProperty GroupProperty =
            DependencyProperty.Register("Group", typeof(ProductGroups), typeof(ProductGroup),
            new PropertyMetadata(ProductGroups.PG1));

        public ProductGroup()
        {
            InitializeComponent();
            LocUtil.Localize(this);
        }

        public ProductGroups Group
        {
            get { return (ProductGroups)GetValue(GroupProperty); }
            set { SetValue(GroupProperty, value); }
        }
    }
}
