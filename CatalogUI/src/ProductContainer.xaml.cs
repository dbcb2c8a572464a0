/*
 * Lays out a grid of product controls for a chosen product group and tracks which product is
 * selected. Setting Group fires GroupChanged, which resets Product to Undefined and rebuilds the
 * grid from the static AllProducts table. Each group's list uses Undefined as a row marker: it
 * moves a row/column cursor to the start of the next row, and every other entry becomes a Product
 * control placed at the cursor. Each control's IsSelected is bound two-way to this control's
 * Product through EnumBooleanConverter, so selection is shared through that single property.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using CatalogUI.Converters;

namespace CatalogUI
{
	public partial class ProductContainer : UserControl
	{
		/// <summary>
		/// Defaults to Settings, which FillGrid has no case for, so a container left at the default
		/// would show an empty grid; the callback runs only when the value actually changes.
		/// </summary>
		public static readonly DependencyProperty GroupProperty =
			DependencyProperty.Register("Group", typeof(ProductGroup.ProductGroups), typeof(ProductContainer),
			new PropertyMetadata(ProductGroup.ProductGroups.Settings, new PropertyChangedCallback(GroupChanged)));

		/// <summary>
		/// Has no change callback; its value reaches the product controls only through the bindings
		/// made in AddProductToGrid, and it is reset to Undefined whenever Group changes.
		/// </summary>
		public static readonly DependencyProperty ProductProperty =
			DependencyProperty.Register("Product", typeof(Product.Products), typeof(ProductContainer),
			new PropertyMetadata(CatalogUI.Product.Products.Undefined));

		/// <summary>
		/// Grid cursor for the next product; row stays -1 until the first Undefined marker, and the
		/// shown lists all begin with one, so the first product lands in row 0, column 0.
		/// </summary>
		private int row = -1, col = -1;

		public ProductContainer()
		{
			// Must run before Group is assigned, because the change callback fills the container
			// element that InitializeComponent connects from the XAML.
			InitializeComponent();
			// PG1 differs from the default Settings, so this assignment fires GroupChanged and
			// builds the initial PG1 layout.
			Group = ProductGroup.ProductGroups.PG1;
		}

		public ProductGroup.ProductGroups Group
		{
			get { return (ProductGroup.ProductGroups)GetValue(GroupProperty); }
			set { SetValue(GroupProperty, value); }
		}
		public Product.Products Product
		{
			get { return (Product.Products)GetValue(ProductProperty); }
			set { SetValue(ProductProperty, value); }
		}

		/// <summary>
		/// Populates layout according with chosen product group
		/// </summary>
		private static void GroupChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			// Clear product
			d.SetValue(ProductProperty, CatalogUI.Product.Products.Undefined);
			// Fill grid with new
			(d as ProductContainer).FillGrid((ProductGroup.ProductGroups)e.NewValue);
		}

		/// <summary>
		/// Draws product group's rows and columns
		/// </summary>
		private void FillGrid(ProductGroup.ProductGroups productGroup)
		{
			// Removes the previous group's controls; row is reset here, while col is reset by the
			// first StartRow.
			container.Children.Clear();
			row = -1;
			// Every case walks its group's list in order; a group with no case, such as Settings,
			// falls to default and leaves the grid empty with Product still Undefined.
			switch (productGroup)
			{
				// Trace for PG1: Undefined gives row 0, Type_11 goes to (0,0), Type_12 to (0,1);
				// the next Undefined gives row 1 for three products; the last Undefined gives row
				// 2 for four products.
				case ProductGroup.ProductGroups.PG1:
					foreach (Product.Products p in AllProducts[ProductGroup.ProductGroups.PG1])
						if (p == CatalogUI.Product.Products.Undefined)
							StartRow();
						else
							AddProductToGrid(p);
					break;
				case ProductGroup.ProductGroups.PG2:
					foreach (Product.Products p in AllProducts[ProductGroup.ProductGroups.PG2])
						if (p == CatalogUI.Product.Products.Undefined)
							StartRow();
						else
							AddProductToGrid(p);
					break;
				case ProductGroup.ProductGroups.PG3:
					foreach (Product.Products p in AllProducts[ProductGroup.ProductGroups.PG3])
						if (p == CatalogUI.Product.Products.Undefined)
							StartRow();
						else
							AddProductToGrid(p);
					break;
				case ProductGroup.ProductGroups.PG4:
					foreach (Product.Products p in AllProducts[ProductGroup.ProductGroups.PG4])
						if (p == CatalogUI.Product.Products.Undefined)
							StartRow();
						else
							AddProductToGrid(p);
					break;
				case ProductGroup.ProductGroups.PG5:
					foreach (Product.Products p in AllProducts[ProductGroup.ProductGroups.PG5])
						if (p == CatalogUI.Product.Products.Undefined)
							StartRow();
						else
							AddProductToGrid(p);
					break;
				case ProductGroup.ProductGroups.PG6:
					foreach (Product.Products p in AllProducts[ProductGroup.ProductGroups.PG6])
						if (p == CatalogUI.Product.Products.Undefined)
							StartRow();
						else
							AddProductToGrid(p);
					break;
				case ProductGroup.ProductGroups.PG7:
					foreach (Product.Products p in AllProducts[ProductGroup.ProductGroups.PG7])
						if (p == CatalogUI.Product.Products.Undefined)
							StartRow();
						else
							AddProductToGrid(p);
					break;
				// Nothing is added, so nothing is auto-selected either.
				default:
					break;
			}
		}
		/// <summary>
		/// Terminates current row and starts new one
		/// </summary>
		private void StartRow()
		{
			// Called once per Undefined entry, so the number of rows equals the number of markers
			// in the list.
			row++;
			col = 0;
		}
		/// <summary>
		/// Adds product with corresponding control to the actual grid position
		/// </summary>
		private void AddProductToGrid(Product.Products pt)
		{
			// A new control is created for each entry on every rebuild.
			Product product = new Product(pt);
			// Attached Grid row and column values take effect when the parent panel is a Grid.
			product.SetValue(Grid.RowProperty, row);
			product.SetValue(Grid.ColumnProperty, col);
			// bind IsSelectedProperty to the Product property of the current chart and is set to true if the choosen product is this one
			System.Windows.Data.Binding spBinding = new System.Windows.Data.Binding("Product");
			spBinding.Source = this;
			// The converter compares the bound Product against this entry's name, passed as the
			// parameter, so only the control whose value equals Product reads as selected.
			spBinding.Converter = new EnumBooleanConverter();
			spBinding.ConverterParameter = pt.ToString();
			// Two-way with PropertyChanged lets a change to IsSelected on the product control go
			// back through the converter into Product at once, and the other controls then
			// re-evaluate their own bindings.
			spBinding.Mode = System.Windows.Data.BindingMode.TwoWay;
			spBinding.UpdateSourceTrigger = System.Windows.Data.UpdateSourceTrigger.PropertyChanged;
			product.SetBinding(CatalogUI.Product.IsSelectedProperty, spBinding);
			this.container.Children.Add(product);
			// The column advances only after placement; because the child count is checked
			// afterwards, the first product added to the emptied container is the one
			// auto-selected.
			col++;
			// Autoselect first chart in the group
			if (container.Children.Count == 1)
				SetValue(ProductProperty, pt);
		}


		// Setting Up Static Dictionary of Products
		/// <summary>
		/// Key: ProductGroups Value: List of products
		/// </summary>
		private static Dictionary<ProductGroup.ProductGroups, List<Product.Products>> allProducts = null;
		/// <summary>
		/// Built once on first read and shared by every instance; the dictionary and its lists are
		/// returned directly, so changes made by callers alter later layouts.
		/// </summary>
		public static Dictionary<ProductGroup.ProductGroups, List<Product.Products>> AllProducts
		{
			get
			{
				// Lazy construction; each group key is added exactly once here, so a duplicate key
				// would throw.
				if (allProducts == null)
				{
					allProducts = new Dictionary<ProductGroup.ProductGroups, List<Product.Products>>();
					allProducts.Add(ProductGroup.ProductGroups.PG1, Pg1List());
					allProducts.Add(ProductGroup.ProductGroups.PG2, Pg2List());
					allProducts.Add(ProductGroup.ProductGroups.PG3, Pg3List());
					allProducts.Add(ProductGroup.ProductGroups.PG4, Pg4List());
					allProducts.Add(ProductGroup.ProductGroups.PG5, Pg5List());
					allProducts.Add(ProductGroup.ProductGroups.PG6, Pg6List());
					allProducts.Add(ProductGroup.ProductGroups.PG7, Pg7List());
				}
				return allProducts;
			}
		}

		/// <summary>
		/// Rows of 2, 3 and 4 products.
		/// </summary>
		private static List<Product.Products> Pg1List()
		{
			return new List<Product.Products>(){
				CatalogUI.Product.Products.Undefined, 
				CatalogUI.Product.Products.Type_11, CatalogUI.Product.Products.Type_12, CatalogUI.Product.Products.Undefined,
				CatalogUI.Product.Products.Type_16__15, CatalogUI.Product.Products.Type_16__25, CatalogUI.Product.Products.Type_16__9, CatalogUI.Product.Products.Undefined,
				CatalogUI.Product.Products.Type_71, CatalogUI.Product.Products.Type_18, CatalogUI.Product.Products.Type_19, CatalogUI.Product.Products.Type_19G
			};
		}
		/// <summary>
		/// Rows of 3, 3 and 4 products.
		/// </summary>
		private static List<Product.Products> Pg2List()
		{
			return new List<Product.Products>(){
				CatalogUI.Product.Products.Undefined, 
				CatalogUI.Product.Products.Type_20, CatalogUI.Product.Products.Type_20_9__, CatalogUI.Product.Products.Type_21, CatalogUI.Product.Products.Undefined,
				CatalogUI.Product.Products.Type_22, CatalogUI.Product.Products.Type_25, CatalogUI.Product.Products.Type_26, CatalogUI.Product.Products.Undefined,
				CatalogUI.Product.Products.Type_27, CatalogUI.Product.Products.Type_28, CatalogUI.Product.Products.Type_29__1_, CatalogUI.Product.Products.Type_29__9_
			};
		}
		/// <summary>
		/// Rows of 3, 3 and 3 products.
		/// </summary>
		private static List<Product.Products> Pg3List()
		{
			return new List<Product.Products>(){
				CatalogUI.Product.Products.Undefined, 
				CatalogUI.Product.Products.Type_30, CatalogUI.Product.Products.Type_31, CatalogUI.Product.Products.Type_32, CatalogUI.Product.Products.Undefined,
				CatalogUI.Product.Products.Type_33, CatalogUI.Product.Products.Type_34, CatalogUI.Product.Products.Type_35, CatalogUI.Product.Products.Undefined,
				CatalogUI.Product.Products.Type_36, CatalogUI.Product.Products.Type_37, CatalogUI.Product.Products.Type_39
			};
		}
		/// <summary>
		/// Rows of 4, 4 and 3 products.
		/// </summary>
		private static List<Product.Products> Pg4List()
		{
			return new List<Product.Products>(){
				CatalogUI.Product.Products.Undefined, 
				CatalogUI.Product.Products.Type_40, CatalogUI.Product.Products.Type_41, CatalogUI.Product.Products.Type_42__17, CatalogUI.Product.Products.Type_42, CatalogUI.Product.Products.Undefined,
				CatalogUI.Product.Products.Type_43, CatalogUI.Product.Products.Type_44, CatalogUI.Product.Products.Type_45, CatalogUI.Product.Products.Type_46, CatalogUI.Product.Products.Undefined,
				CatalogUI.Product.Products.Type_48, CatalogUI.Product.Products.Type_49__11_12, CatalogUI.Product.Products.Type_49__45
			};
		}
		/// <summary>
		/// Rows of 4, 2 and 1 products.
		/// </summary>
		private static List<Product.Products> Pg5List()
		{
			return new List<Product.Products>(){
				CatalogUI.Product.Products.Undefined, 
				CatalogUI.Product.Products.Type_51, CatalogUI.Product.Products.Type_52, CatalogUI.Product.Products.Type_53__19, CatalogUI.Product.Products.Type_53__29, CatalogUI.Product.Products.Undefined,
				CatalogUI.Product.Products.Type_54, CatalogUI.Product.Products.Type_57, CatalogUI.Product.Products.Undefined,
				CatalogUI.Product.Products.Type_58
			};
		}
		/// <summary>
		/// Rows of 2, 2 and 2 products.
		/// </summary>
		private static List<Product.Products> Pg6List()
		{
			return new List<Product.Products>(){
				CatalogUI.Product.Products.Undefined, 
				CatalogUI.Product.Products.Type_60, CatalogUI.Product.Products.Type_61, CatalogUI.Product.Products.Undefined, 
				CatalogUI.Product.Products.Type_62, CatalogUI.Product.Products.Type_63, CatalogUI.Product.Products.Undefined,
				CatalogUI.Product.Products.Type_64, CatalogUI.Product.Products.Type_65_66_67
			};
		}
		/// <summary>
		/// Rows of 5, 5 and 4 products.
		/// </summary>
		private static List<Product.Products> Pg7List()
		{
			return new List<Product.Products>(){
				CatalogUI.Product.Products.Undefined, 
				CatalogUI.Product.Products.Type_70, CatalogUI.Product.Products.Type_72, CatalogUI.Product.Products.Type_73, CatalogUI.Product.Products.Type_74, CatalogUI.Product.Products.Type_75, CatalogUI.Product.Products.Undefined,
				CatalogUI.Product.Products.Type_76, CatalogUI.Product.Products.Type_77, CatalogUI.Product.Products.Type_78, CatalogUI.Product.Products.Type_79__11, CatalogUI.Product.Products.Type_79__17, CatalogUI.Product.Products.Undefined,
				CatalogUI.Product.Products.Type_79__15, CatalogUI.Product.Products.Type_79__19, CatalogUI.Product.Products.Type_79__26, CatalogUI.Product.Products.Type_79__34_39
			};
		}
	}
}
