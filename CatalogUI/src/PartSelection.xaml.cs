/*
 * Lists catalog part entries for one product from a data source and lets the user pick one, either
 * by clicking in the list or by typing the digits that follow the prefix shared by all listed part
 * numbers. Setting DataSource or Product reloads the list through ReadData, which also stores that
 * shared prefix. A list selection sets PartNo, whose change callback fills the feature panel and,
 * when IsInstantDraw is on, raises DrawPart. The view-option properties write each change back to
 * Settings.Instance. Export commands gather part entries into ExportProductGroups and pass them
 * out through the Export event.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using Interface2D;

namespace CatalogUI
{
    public partial class PartSelection : UserControl
    {
        /// <summary>
        /// The DrawPart and Export events are raised with these signatures. DrawPart receives
        /// listBoxParts.SelectedItem cast with as.
        /// </summary>
        public delegate void DrawPartEventHandler(IPartEntry part);
        public delegate void ExportEventHandler(IExportProductGroups parts);

        public PartSelection()
        {
            InitializeComponent();
            // Runs after InitializeComponent so that the named elements exist when they are
            // localized. DebugVisibility shows debug-only elements when
            // Settings.Instance.DebugMode is on.
            LocUtil.Localize(this);
            this.SetValue(DebugVisibilityProperty, Settings.Instance.DebugMode ? Visibility.Visible : Visibility.Collapsed);
        }

        /// <summary>
        /// PartNo and Product go through the shared PropertyChanged callback. TypeLeadingDigits and
        /// TypeFollowingDigits have no callback; ReadData and the PartNo case set them to show the
        /// prefix and the suffix.
        /// </summary>
        public static readonly DependencyProperty PartNoProperty = DependencyProperty.Register("PartNo", typeof(string), typeof(PartSelection), new PropertyMetadata(string.Empty, PropertyChanged));
        public static readonly DependencyProperty ProductProperty = DependencyProperty.Register("Product", typeof(Product.Products), typeof(PartSelection), new PropertyMetadata(CatalogUI.Product.Products.Undefined, PropertyChanged));
        public static readonly DependencyProperty TypeLeadingDigitsProperty = DependencyProperty.Register("TypeLeadingDigits", typeof(string), typeof(PartSelection), new PropertyMetadata(string.Empty));
        public static readonly DependencyProperty TypeFollowingDigitsProperty = DependencyProperty.Register("TypeFollowingDigits", typeof(string), typeof(PartSelection), new PropertyMetadata(string.Empty));

        /// <summary>
        /// These defaults are read from Settings.Instance once, when the static fields are
        /// initialized. Changes go back to Settings through PropertyChanged.
        /// </summary>
        public static readonly DependencyProperty DirectionProperty = DependencyProperty.Register("Direction", typeof(Views), typeof(PartSelection), new PropertyMetadata(Settings.Instance.Direction, PropertyChanged));
        public static readonly DependencyProperty AngleProperty = DependencyProperty.Register("Angle", typeof(int), typeof(PartSelection), new PropertyMetadata((int)Settings.Instance.Angle.Degree, PropertyChanged));
        public static readonly DependencyProperty ShowPointNamesProperty = DependencyProperty.Register("ShowPointNames", typeof(bool), typeof(PartSelection), new PropertyMetadata(Settings.Instance.ShowPointNames, PropertyChanged));
        public static readonly DependencyProperty ShowWindowAfterInsertProperty = DependencyProperty.Register("ShowWindowAfterInsert", typeof(bool), typeof(PartSelection), new PropertyMetadata(Settings.Instance.ShowWindowAfterInsert, PropertyChanged));

        public static readonly DependencyProperty DebugVisibilityProperty = DependencyProperty.Register("DebugVisibility", typeof(Visibility), typeof(PartSelection), new PropertyMetadata(Visibility.Collapsed));

        public static readonly DependencyProperty DataSourceProperty = DependencyProperty.Register("DataSource", typeof(IDataSource), typeof(PartSelection), new PropertyMetadata(null, DataSourceChanged));
        /// <summary>
        /// Gates the automatic DrawPart raised by SelectionChanged. DrawCommand_Executed ignores
        /// it.
        /// </summary>
        public static readonly DependencyProperty IsInstantDrawProperty = DependencyProperty.Register("IsInstantDraw", typeof(bool), typeof(PartSelection), new PropertyMetadata(false));

        public event DrawPartEventHandler DrawPart;
        public event ExportEventHandler Export;

        public Product.Products Product
        {
            get { return (Product.Products)GetValue(ProductProperty); }
            set { SetValue(ProductProperty, value); }
        }

        public string PartNo
        {
            get { return (string)GetValue(PartNoProperty); }
            set { SetValue(PartNoProperty, value); }
        }

        public IDataSource DataSource
        {
            get { return (IDataSource)GetValue(DataSourceProperty); }
            set { SetValue(DataSourceProperty, value); }
        }

        public bool IsInstantDraw
        {
            get { return (bool)GetValue(IsInstantDrawProperty); }
            set { SetValue(IsInstantDrawProperty, value); }
        }

        /// <summary>
        /// Length of the prefix shared by every part number in the list, set by ReadData. A PartNo
        /// shorter than this is not looked up.
        /// </summary>
        private int fixedDigitsCount;

        /// <summary>
        /// One callback serves several properties and dispatches on the registered name. The as
        /// cast assumes d is a PartSelection.
        /// </summary>
        private static void PropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            PartSelection partSelection = d as PartSelection;

            switch (e.Property.Name)
            {
                case "Direction":
                    {
                        Settings.Instance.Direction = (Views)e.NewValue;
                        // Redraws the selected part with the new view direction, but only when
                        // instant draw is on and a part is selected.
                        partSelection.SelectionChanged();
                        break;
                    }
                case "Angle":
                    {
                        Settings.Instance.Angle = new Degree((int)e.NewValue);
                        partSelection.SelectionChanged();
                        break;
                    }
                case "ShowPointNames":
                    {
                        Settings.Instance.ShowPointNames = (bool)e.NewValue;
                        partSelection.SelectionChanged();
                        break;
                    }
                case "ShowWindowAfterInsert":
                    {
                        Settings.Instance.ShowWindowAfterInsert = (bool)e.NewValue;
                        break;
                    }
                case "PartNo":
                    {
                        string partNo = (string)e.NewValue;

                        // Cleared first so that the features of the previous part never remain,
                        // even when no entry matches the new number.
                        partSelection.features.Children.Clear();

                        // Only part numbers at least as long as the shared prefix are looked up. An empty
                        // PartNo, from a deselection, just leaves the feature panel cleared.
                        if (!string.IsNullOrEmpty(partNo) && partSelection.fixedDigitsCount <= partNo.Length)
                        {
                            // Linear search for an exact part-number match. The first match wins
                            // and ends the loop.
                            foreach (IPartEntry part in partSelection.listBoxParts.Items)
                            {
                                if (part.PartNumber == (string)e.NewValue)
                                {
                                    foreach (IFeature feature in part.Features)
                                    {
                                        partSelection.features.Children.Add(new Feature { Data = feature });
                                    }

                                    // The suffix box is overwritten only if the user has typed
                                    // nothing, or if the typed fragment no longer agrees with the
                                    // selected part. Example: prefix length 2, partNo "12345",
                                    // fragment "3": "345" starts with "3", so it is kept. With
                                    // fragment "9", the box is set to "345".
                                    if (string.IsNullOrEmpty(partSelection.partNoFragment) || (partSelection.fixedDigitsCount < partNo.Length && !partNo.Substring(partSelection.fixedDigitsCount).StartsWith(partSelection.partNoFragment)))
                                    {
                                        d.SetValue(TypeFollowingDigitsProperty, partNo.Substring(partSelection.fixedDigitsCount));
                                    }

                                    // Redraws only after a matching entry was found.
                                    partSelection.SelectionChanged();
                                    break;
                                }
                            }
                        }

                        break;
                    }
                case "Product":
                    {
                        Product.Products product = (Product.Products)e.NewValue;
                        // Reloads with the current DataSource, so setting Product before
                        // DataSource just clears the list.
                        IDataSource source = (IDataSource)d.GetValue(DataSourceProperty);

                        partSelection.ReadData(source, product);
                        break;
                    }
            }
        }

        private static void DataSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // A null source is ignored, so the previously loaded entries stay listed.
            if (e.NewValue != null)
            {
                PartSelection partSelection = d as PartSelection;
                partSelection.ReadData((IDataSource)e.NewValue, (Product.Products)d.GetValue(ProductProperty));
            }
        }

        /// <summary>
        /// The list and the features are always cleared. If the source is null or the product is
        /// Undefined, nothing is loaded, and fixedDigitsCount and TypeLeadingDigits keep their old
        /// values.
        /// </summary>
        private void ReadData(IDataSource source, Product.Products product)
        {
            listBoxParts.Items.Clear();
            features.Children.Clear();

            if (source != null && product != CatalogUI.Product.Products.Undefined)
            {
                bool first = true;
                string partNo = string.Empty;

                foreach (IPartEntry part in source.GetPartEntries(CatalogUI.Product.ToTag(product), Settings.Instance.Catalog, Settings.Instance.NuclearSel))
                {
                    listBoxParts.Items.Add(part);

                    // The first entry seeds the prefix, and each later entry can only shorten it.
                    if (first)
                    {
                        partNo = part.PartNumber;
                        first = false;
                    }
                    else
                    {
                        partNo = FirstEquals(partNo, part.PartNumber);
                    }
                }

                // Example: "12345" and "12399" give prefix "123", so fixedDigitsCount is 3. A
                // single entry gives its whole number. No entries give "" and 0.
                fixedDigitsCount = partNo.Length;
                SetValue(TypeLeadingDigitsProperty, partNo.Substring(0, fixedDigitsCount));
                // Resetting the suffix box to empty raises its TextChanged, which clears the list
                // selection.
                SetValue(TypeFollowingDigitsProperty, string.Empty);
            }
        }

        /// <summary>
        /// Returns the longest common prefix of the two strings, comparing char by char. "abc" and
        /// "abd" give "ab". "ab" and "abc" give "ab".
        /// </summary>
        private string FirstEquals(string s1, string s2)
        {
            int len = Math.Min(s1.Length, s2.Length);

            for (int i = 0; i < len; i++)
            {
                if (s1[i] != s2[i])
                {
                    return s1.Substring(0, i);
                }
            }

            return s1.Substring(0, len);
        }

        /// <summary>
        /// The text last typed in the suffix box. The PartNo callback reads it to decide whether to
        /// overwrite that box.
        /// </summary>
        private string partNoFragment = string.Empty;

        private void listBoxParts_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Exactly one added item sets PartNo to its number. Deselection sets PartNo to empty,
            // which clears the features.
            if (e.AddedItems.Count == 1)
            {
                IPartEntry part = (IPartEntry)e.AddedItems[0];
                this.PartNo = part.PartNumber;
            }
            else
            {
                this.PartNo = string.Empty;
            }
        }

        private void PartNo_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Builds a search key from the stored prefix plus the typed text. Example: prefix "12"
            // and typed "3" give key "123".
            partNoFragment = (sender as TextBox).Text;

            if (!string.IsNullOrEmpty(partNoFragment))
            {
                string key = (string)GetValue(TypeLeadingDigitsProperty) + partNoFragment;

                foreach (object entry in listBoxParts.Items)
                {
                    if (((IPartEntry)entry).PartNumber.StartsWith(key))
                    {
                        // Selecting the entry fires listBoxParts_SelectionChanged, which sets
                        // PartNo. The return keeps the selection from being cleared below.
                        listBoxParts.SelectedItem = entry;
                        listBoxParts.ScrollIntoView(listBoxParts.SelectedItem);
                        return;
                    }
                }
            }

            // Reached when the text is empty or no entry starts with the key.
            listBoxParts.SelectedIndex = -1;
        }

        private void SelectionChanged()
        {
            // Needs both instant draw and a selection, so view-option changes without a selected
            // part raise nothing.
            if (this.IsInstantDraw && 0 <= listBoxParts.SelectedIndex)
            {
                if (DrawPart != null)
                {
                    DrawPart(listBoxParts.SelectedItem as IPartEntry);
                }
            }
        }

        private void PartIsSelected(object sender, CanExecuteRoutedEventArgs e)
        {
            // CanExecute handler that enables the bound commands only while a list entry is
            // selected.
            e.CanExecute = 0 <= listBoxParts.SelectedIndex;
        }

        private void ExportCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            // Any other parameter leaves the collection empty, and Export is still raised with it.
            ExportProductGroups productGroup = new ExportProductGroups();

            switch ((string)e.Parameter)
            {
                // Both cases query the data source again for each product instead of reading the
                // list box.
                case "All":
                case "ProductGroup":

                    IDataSource dataSource = (IDataSource)GetValue(DataSourceProperty);

                    if (dataSource == null)
                    {
                        return;
                    }

                    // "All" takes every group from PG1 to PG7. "ProductGroup" keeps only the
                    // groups that contain the current product.
                    for (ProductGroup.ProductGroups pg = ProductGroup.ProductGroups.PG1; pg <= ProductGroup.ProductGroups.PG7; pg++)
                    {
                        // The group's product list is read from ProductContainer.AllProducts,
                        // indexed by the group value.
                        List<Product.Products> products = ProductContainer.AllProducts[pg];

                        if ("ProductGroup" == (string)e.Parameter && !products.Contains(this.Product))
                            continue;

                        ExportProducts productDict = new ExportProducts();

                        foreach (Product.Products product in products)
                        {
                            List<IPartEntry> parts = new List<IPartEntry>();

                            // Undefined products are skipped and get no key in the group's
                            // dictionary.
                            if (product != CatalogUI.Product.Products.Undefined)
                            {
                                IEnumerable<IPartEntry> query = dataSource.GetPartEntries(CatalogUI.Product.ToTag(product), Settings.Instance.Catalog, Settings.Instance.NuclearSel);

                                parts.AddRange(query);

                                string key = CatalogUI.Product.ToString(product);
                                productDict.Add(key, parts);
                            }
                        }

                        // Groups are keyed by the numeric value of the enum.
                        productGroup.Add((int)pg, productDict);
                    }

                    break;
                case "Product":
                case "Current":

                    // "Product" copies every entry in the list box. "Current" copies only the
                    // selected one.
                    ExportProducts productsDict = new ExportProducts();
                    List<IPartEntry> list = new List<IPartEntry>();

                    if ((string)e.Parameter == "Product")
                    {
                        // Grows capacity by the item count up front so the copy loop does not
                        // reallocate.
                        list.Capacity += listBoxParts.Items.Count;

                        foreach (var entry in listBoxParts.Items)
                        {
                            list.Add(entry as IPartEntry);
                        }
                    }
                    else
                    {
                        list.Add(listBoxParts.SelectedItem as IPartEntry);
                    }

                    // The product and its group come from the first entry's ProductTag, not from
                    // the Product property.
                    Product.Products currentProduct = CatalogUI.Product.FromTag(list[0].ProductTag);
                    productsDict.Add(CatalogUI.Product.ToString(currentProduct), list);
                    productGroup.Add(CatalogUI.Product.GroupOf(currentProduct), productsDict);

                    break;
            }

            // Raised only if at least one handler is attached.
            if (Export != null)
            {
                Export(productGroup);
            }
        }

        private void DrawCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            // Draws the selected entry on demand, whatever IsInstantDraw is.
            if (DrawPart != null)
            {
                DrawPart(listBoxParts.SelectedItem as IPartEntry);
            }
        }
    }
}
