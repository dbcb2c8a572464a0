using System.Windows;
using System.Windows.Markup;

namespace CatalogUI
{
    /// <summary>
    /// Gives a control the culture of the language chosen in Settings, so its bindings format and
    /// parse numbers in that culture.
    /// </summary>
    internal static class LocUtil
    {
        public static void Localize(FrameworkElement element)
        {
            element.Language = XmlLanguage.GetLanguage(Settings.LanguageToCulture(Settings.Instance.Language).IetfLanguageTag);
        }
    }
}
