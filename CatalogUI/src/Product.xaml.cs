/*
 * Implements a WPF user control that shows one catalog product, chosen from a fixed enumeration of
 * product types. Setting Id fires IdChanged, which fills the Key label and the Image picture from
 * the static ToString and ToImage lookups. ToTag and FromTag convert between an enum member and an
 * integer code: a fixed table covers the irregular members, and the rest are handled by parsing
 * the member name. GroupOf finds a product's group by searching ProductContainer.AllProducts.
 * Clicking the control's button sets IsSelected.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace CatalogUI
{
   /// <summary>
   /// Interaction logic for Product.xaml
   /// </summary>
   public partial class Product : UserControl
   {
      /// <summary>
      /// Product types known to the control. The default branches of ToTag and FromTag read and
      /// build member names, so renaming a member changes its integer tag. Reordering members does
      /// not change tags, but it does change the underlying enum values.
      /// </summary>
      public enum Products
      {
         /// <summary>
         /// First member, so it has value 0 and is the default for Id. ToString maps it to an empty
         /// string and ToImage maps it to the fallback picture.
         /// </summary>
         Undefined,
         Type_11,
         Type_12,
         Type_16__15,
         Type_16__25,
         Type_16__9,
         Type_71,
         Type_18,
         Type_19,
         Type_19G,
         Type_20,
         Type_20_9__,
         Type_21,
         Type_22,
         Type_25,
         Type_26,
         Type_27,
         Type_28,
         Type_29__1_,
         Type_29__2_,
         Type_29__9_,
         Type_30,
         Type_31,
         Type_32,
         Type_33,
         Type_34,
         Type_35,
         Type_36,
         Type_37,
         Type_39,
         Type_40,
         Type_41,
         Type_42__17,
         Type_42,
         Type_43,
         Type_44,
         Type_45,
         Type_46,
         Type_48,
         Type_49__11_12,
         Type_49__45,
         Type_51,
         Type_52,
         Type_53__19,
         Type_53__29,
         Type_54,
         Type_56,
         Type_57,
         Type_58,
         Type_60,
         Type_61,
         Type_62,
         Type_63,
         Type_64,
         Type_65_66_67,
         Type_72,
         Type_73,
         Type_74,
         Type_75,
         Type_70,
         Type_76,
         Type_77,
         Type_78,
         Type_79__11,
         Type_79__17,
         Type_79__15,
         Type_79__19,
         Type_79__26,
         Type_79__34_39,
      }

      /// <summary>
      /// The change callback is the only place Key and Image are written. WPF skips the callback
      /// when the new value equals the current one, so setting Id to Undefined on a fresh control
      /// leaves Key and Image at their defaults, which already match Undefined.
      /// </summary>
      public static readonly DependencyProperty IdProperty = DependencyProperty.Register(
         nameof(Id),
         typeof(Products),
         typeof(Product),
         new PropertyMetadata(Products.Undefined, IdChanged));

      /// <summary>
      /// Has no CLR wrapper in this class. Its default, ToString(Undefined), is an empty string,
      /// matching what IdChanged would write for Undefined.
      /// </summary>
      public static readonly DependencyProperty KeyProperty = DependencyProperty.Register(
         "Key",
         typeof(string),
         typeof(Product),
         new PropertyMetadata(ToString(Products.Undefined)));

      /// <summary>
      /// The default is computed once during static initialization. That single BitmapImage of the
      /// fallback picture is then the default value for every instance whose Id is never changed.
      /// </summary>
      public static readonly DependencyProperty ImageProperty = DependencyProperty.Register(
         "Image", 
         typeof(ImageSource),
         typeof(Product),
         new PropertyMetadata(ToImage(Products.Undefined)));

      /// <summary>
      /// Starts false. Button_Click is the only code here that sets it, and nothing in this class
      /// sets it back to false.
      /// </summary>
      public static readonly DependencyProperty IsSelectedProperty = DependencyProperty.Register(
         nameof(IsSelected),
         typeof(bool),
         typeof(Product),
         new PropertyMetadata(false));

      /// <summary>
      /// Leaves Id at Undefined, so the control shows an empty label and the fallback picture.
      /// </summary>
      private Product()
      {
         InitializeComponent();
         LocUtil.Localize(this);
      }

      /// <summary>
      /// InitializeComponent and localization run before Id is set, so IdChanged sees a fully built
      /// control. Passing Undefined does not raise the callback, because that value equals the
      /// default.
      /// </summary>
      public Product(Products p)
      {
         InitializeComponent();
         LocUtil.Localize(this);
         Id = p;
      }

      /// <summary>
      /// Only sets the selection flag. Any reaction to the selection is left to whoever observes
      /// IsSelected.
      /// </summary>
      private void Button_Click(object sender, RoutedEventArgs e)
      {
         IsSelected = true;
      }

      public Products Id
      {
         get { return (Products)GetValue(IdProperty); }
         set { SetValue(IdProperty, value); }
      }

      public bool IsSelected
      {
         get { return (bool)GetValue(IsSelectedProperty); }
         set { SetValue(IsSelectedProperty, value); }
      }

      /// <summary>
      /// Both derived properties are recomputed from the new Id on every change. Each call to
      /// ToImage creates a new BitmapImage rather than reusing a cached one.
      /// </summary>
      private static void IdChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
      {
         d.SetValue(KeyProperty, ToString((Products)e.NewValue));
         d.SetValue(ImageProperty, ToImage((Products)e.NewValue));
      }

      /// <summary>
      /// Returns an integer code for a product. Members with dots or suffixes in their names get
      /// explicit codes, such as 1615 for Type_16__15. Any other member must be named exactly
      /// "Type_" plus two digits. ToTag and FromTag must be kept in step so that every tag produced
      /// here maps back to the same member.
      /// </summary>
      internal static int ToTag(Products p)
      {
         switch (p)
         {
            case Products.Type_16__15: return 1615;
            case Products.Type_16__25: return 1625;
            case Products.Type_16__9: return 169;
            // Type_19 gets 191 rather than 19. FromTag(19) still resolves to Type_19 through name
            // parsing, but ToTag never produces 19.
            case Products.Type_19: return 191;
            case Products.Type_19G: return 193;
            case Products.Type_20_9__: return 209;
            case Products.Type_29__1_: return 291;
            case Products.Type_29__2_: return 292;
            case Products.Type_29__9_: return 299;
            case Products.Type_42__17: return 4217;
            case Products.Type_49__11_12: return 492;
            case Products.Type_49__45: return 491;
            case Products.Type_53__19: return 5319;
            case Products.Type_53__29: return 5329;
            case Products.Type_65_66_67: return 65;
            case Products.Type_79__11: return 7911;
            case Products.Type_79__17: return 7917;
            case Products.Type_79__15: return 7915;
            case Products.Type_79__19: return 7919;
            case Products.Type_79__26: return 7926;
            case Products.Type_79__34_39: return 793;
            // Fallback for plain two-digit members. For example, "Type_11" has length 7, so
            // Substring(5, 2) gives "11" and the method returns 11.
            default:
               string value = p.ToString();
               // Names of any other length throw. This includes Undefined (length 9) and any
               // unlisted member with a suffix.
               if (value.Length == 7)
               {
                  return Convert.ToInt32(value.Substring(5, 2));
               }
               throw new ArgumentException("Invalid product type: '" + value + "'");
         }
      }

      /// <summary>
      /// Inverse of ToTag. Codes in the table map straight to their members, and every other number
      /// is tried as the name "Type_" + tag.
      /// </summary>
      internal static Products FromTag(int tag)
      {
         switch (tag)
         {
            case 1615: return Products.Type_16__15;
            case 1625: return Products.Type_16__25;
            case 169: return Products.Type_16__9;
            case 191: return Products.Type_19;
            case 193: return Products.Type_19G;
            case 209: return Products.Type_20_9__;
            case 291: return Products.Type_29__1_;
            case 292: return Products.Type_29__2_;
            case 299: return Products.Type_29__9_;
            case 4217: return Products.Type_42__17;
            case 492: return Products.Type_49__11_12;
            case 491: return Products.Type_49__45;
            case 5319: return Products.Type_53__19;
            case 5329: return Products.Type_53__29;
            case 65: return Products.Type_65_66_67;
            case 7911: return Products.Type_79__11;
            case 7917: return Products.Type_79__17;
            case 7915: return Products.Type_79__15;
            case 7919: return Products.Type_79__19;
            case 7926: return Products.Type_79__26;
            case 793: return Products.Type_79__34_39;
            default:
               Products product = Products.Undefined;
               // For example, tag 11 builds "Type_11" and parses to Type_11. A tag with no
               // matching member, such as 5 ("Type_5"), makes TryParse return false, and the
               // method throws.
               if (Enum.TryParse<Products>("Type_" + tag, out product))
               {
                  return product;
               }
               throw new ArgumentException("Invalid product tag: '" + tag + "'");
         }
      }

      /// <summary>
      /// Builds the display label stored in Key. Combined members get labels that list their parts,
      /// for example "65,66,67" for Type_65_66_67.
      /// </summary>
      internal static string ToString(Products p)
      {
         switch (p)
         {
            case Products.Type_11: return "11";
            case Products.Type_12: return "12";
            case Products.Type_16__15: return "16..15";
            case Products.Type_16__25: return "16..25";
            case Products.Type_16__9: return "16..9";
            case Products.Type_71: return "71";
            case Products.Type_18: return "18";
            case Products.Type_19: return "19";
            case Products.Type_19G: return "19G";
            case Products.Type_20: return "20";
            case Products.Type_20_9__: return "20.9..";
            case Products.Type_21: return "21";
            case Products.Type_22: return "22";
            case Products.Type_25: return "25";
            case Products.Type_26: return "26";
            case Products.Type_27: return "27";
            case Products.Type_28: return "28";
            case Products.Type_29__1_: return "29..1.";
            case Products.Type_29__2_: return "29..2.";
            case Products.Type_29__9_: return "29..9.";
            case Products.Type_30: return "30";
            case Products.Type_31: return "31";
            case Products.Type_32: return "32";
            case Products.Type_33: return "33";
            case Products.Type_34: return "34";
            case Products.Type_35: return "35";
            case Products.Type_36: return "36";
            case Products.Type_37: return "37";
            case Products.Type_39: return "39";
            case Products.Type_40: return "40";
            case Products.Type_41: return "41";
            case Products.Type_42__17: return "42..17";
            case Products.Type_42: return "42";
            case Products.Type_43: return "43";
            case Products.Type_44: return "44";
            case Products.Type_45: return "45";
            case Products.Type_46: return "46";
            case Products.Type_48: return "48";

            // These two members share the 49 prefix and are told apart only by their suffix
            // patterns.
            case Products.Type_49__11_12: return "49..11/12";
            case Products.Type_49__45: return "49..1[34]/[234]5";

            case Products.Type_51: return "51";
            case Products.Type_52: return "52";
            case Products.Type_53__19: return "53..19";
            case Products.Type_53__29: return "53..29";
            case Products.Type_54: return "54";
            case Products.Type_56: return "56";
            case Products.Type_57: return "57";
            case Products.Type_58: return "58";
            case Products.Type_60: return "60";
            case Products.Type_61: return "61";
            case Products.Type_62: return "62";
            case Products.Type_63: return "63";
            case Products.Type_64: return "64";
            case Products.Type_65_66_67: return "65,66,67";
            case Products.Type_72: return "72";
            case Products.Type_73: return "73";
            case Products.Type_74: return "74";
            case Products.Type_75: return "75";
            case Products.Type_70: return "70";
            case Products.Type_76: return "76";
            case Products.Type_77: return "77";
            case Products.Type_78: return "78";
            case Products.Type_79__11: return "79..11";
            case Products.Type_79__17: return "79..17";
            case Products.Type_79__15: return "79..15";
            case Products.Type_79__19: return "79..19";
            case Products.Type_79__26: return "79..26";
            case Products.Type_79__34_39: return "79..34/39";
            // Undefined, and any member without a case, yields an empty label instead of an
            // exception.
            default: return string.Empty;
         }
      }

      /// <summary>
      /// Picks a picture file name for the product and loads it as a bitmap. Combined members reuse
      /// one file: Type_65_66_67 uses Typ65.PNG and Type_79__34_39 uses Typ79_34.PNG. Unmatched
      /// members fall back to Unavailable.png.
      /// </summary>
      internal static ImageSource ToImage(Products p)
      {
         string name;
         switch (p)
         {
            case Products.Type_11: name = "Typ11.PNG"; break;
            case Products.Type_12: name = "Typ12.PNG"; break;
            case Products.Type_16__9: name = "Typ16_9.PNG"; break;
            case Products.Type_16__15: name = "Typ16_15.PNG"; break;
            case Products.Type_16__25: name = "Typ16_25.PNG"; break;
            case Products.Type_18: name = "Typ18.PNG"; break;
            case Products.Type_19: name = "Typ19.PNG"; break;
            case Products.Type_19G: name = "Typ19G.PNG"; break;
            case Products.Type_71: name = "Typ71.PNG"; break;
            case Products.Type_20: name = "Typ20.PNG"; break;
            case Products.Type_21: name = "Typ21.PNG"; break;
            case Products.Type_22: name = "Typ22.PNG"; break;
            case Products.Type_25: name = "Typ25.PNG"; break;
            case Products.Type_26: name = "Typ26.PNG"; break;
            case Products.Type_27: name = "Typ27.PNG"; break;
            case Products.Type_20_9__: name = "Typ20_9.PNG"; break;
            case Products.Type_28: name = "Typ28.PNG"; break;
            case Products.Type_29__1_: name = "Typ29_1.PNG"; break;
            case Products.Type_29__2_: name = "Typ29_2.PNG"; break;
            case Products.Type_29__9_: name = "Typ29_9.PNG"; break;
            case Products.Type_30: name = "Typ30.PNG"; break;
            case Products.Type_31: name = "Typ31.PNG"; break;
            case Products.Type_32: name = "Typ32.PNG"; break;
            case Products.Type_33: name = "Typ33.PNG"; break;
            case Products.Type_34: name = "Typ34.PNG"; break;
            case Products.Type_35: name = "Typ35.PNG"; break;
            case Products.Type_36: name = "Typ36.PNG"; break;
            case Products.Type_37: name = "Typ37.PNG"; break;
            case Products.Type_39: name = "Typ39.PNG"; break;
            case Products.Type_40: name = "Typ40.PNG"; break;
            case Products.Type_41: name = "Typ41.PNG"; break;
            case Products.Type_42: name = "Typ42.PNG"; break;
            case Products.Type_42__17: name = "Typ42_17.PNG"; break;
            case Products.Type_43: name = "Typ43.PNG"; break;
            case Products.Type_44: name = "Typ44.PNG"; break;
            case Products.Type_45: name = "Typ45.PNG"; break;
            case Products.Type_46: name = "Typ46.PNG"; break;
            case Products.Type_48: name = "Typ48.PNG"; break;
            case Products.Type_49__11_12: name = "Typ49_11.PNG"; break;
            case Products.Type_49__45: name = "Typ49_134.PNG"; break;
            case Products.Type_51: name = "Typ51.PNG"; break;
            case Products.Type_52: name = "Typ52.PNG"; break;
            case Products.Type_53__19: name = "Typ53_19.PNG"; break;
            case Products.Type_53__29: name = "Typ53_29.PNG"; break;
            case Products.Type_54: name = "Typ54.PNG"; break;
            case Products.Type_56: name = "Typ56.PNG"; break;
            case Products.Type_57: name = "Typ57.PNG"; break;
            case Products.Type_58: name = "Typ58.PNG"; break;
            case Products.Type_60: name = "Typ60.PNG"; break;
            case Products.Type_61: name = "Typ61.PNG"; break;
            case Products.Type_62: name = "Typ62.PNG"; break;
            case Products.Type_63: name = "Typ63.PNG"; break;
            case Products.Type_64: name = "Typ64.PNG"; break;
            case Products.Type_65_66_67: name = "Typ65.PNG"; break;
            case Products.Type_70: name = "Typ70.PNG"; break;
            case Products.Type_72: name = "Typ72.PNG"; break;
            case Products.Type_73: name = "Typ73.PNG"; break;
            case Products.Type_74: name = "Typ74.PNG"; break;
            case Products.Type_75: name = "Typ75.PNG"; break;
            case Products.Type_76: name = "Typ76.PNG"; break;
            case Products.Type_77: name = "Typ77.PNG"; break;
            case Products.Type_78: name = "Typ78.PNG"; break;
            case Products.Type_79__11: name = "Typ79_11.PNG"; break;
            case Products.Type_79__15: name = "Typ79_15.PNG"; break;
            case Products.Type_79__17: name = "Typ79_17.PNG"; break;
            case Products.Type_79__19: name = "Typ79_19.PNG"; break;
            case Products.Type_79__26: name = "Typ79_26.PNG"; break;
            case Products.Type_79__34_39: name = "Typ79_34.PNG"; break;
            default: name = "Unavailable.png"; break;
         }
         // BitmapImage properties such as UriSource may only be set between BeginInit and EndInit,
         // so this order is required.
         BitmapImage bmp = new BitmapImage();
         bmp.BeginInit();
         // Relative pack-style path that points into the CatalogUI assembly's component resources,
         // in the Images/Types folder.
         bmp.UriSource = new Uri("/CatalogUI;component/Images/Types/" + name, UriKind.Relative);
         bmp.EndInit();
         return bmp;
      }

      /// <summary>
      /// Searches ProductContainer.AllProducts in its enumeration order and returns the key, cast
      /// to int, of the first entry whose collection contains the product. If several entries
      /// contain the same product, the earlier one wins.
      /// </summary>
      internal static int GroupOf(Products product)
      {
         foreach(var entry in ProductContainer.AllProducts)
         {
            if (entry.Value.Contains(product))
            {
               return (int)entry.Key;
            }
         }

         // Throws a plain Exception when no entry contains the product. For Undefined, ToString
         // returns an empty string, so the product name in the message is blank.
         throw new Exception(string.Format("Invalid product {0} (not listed in groups)", ToString(product)));
      }
   }
}
