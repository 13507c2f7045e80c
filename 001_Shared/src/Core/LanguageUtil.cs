using System.Globalization;
using System.Resources;

namespace Shared
{
    /// <summary>
    /// Looks strings up in the app's string resources (English) for the current language.
    /// </summary>
    public class LanguageUtil : LanguageUtilBase
    {
        private static readonly ResourceManager resources = new ResourceManager("Shared.Strings", typeof(LanguageUtil).Assembly);
        private string currentLanguageCode;

        /// <summary>
        /// A key with no string gives the key itself.
        /// </summary>
        public override string LocalizedString(string key)
        {
            CultureInfo culture = currentLanguageCode == null ? CultureInfo.InvariantCulture : new CultureInfo(currentLanguageCode);
            return resources.GetString(key, culture) ?? key;
        }

        public override void SetLanguage(string language)
        {
            currentLanguageCode = language;
        }

        public override string GetCurrentLanguageCode(string defaultLanguage = null)
        {
            return currentLanguageCode ?? defaultLanguage;
        }

        public override string GetCurrencyLocalizedName(string culture)
        {
            return new RegionInfo(new CultureInfo(culture).Name).CurrencyEnglishName;
        }
    }
}
