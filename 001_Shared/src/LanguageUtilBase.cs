/*
 * Shared base for localization that leaves string lookup and language switching to subclasses. It
 * supplies the supported language list, read from the app configuration or, when that has none,
 * from the configuration flags. The default language, the names, the count and the current
 * language are all derived from that list.
 */
using System.Resources;

namespace Shared
{
    public abstract class LanguageUtilBase : ILanguageUtil
    {
        /// <summary>
        /// Resolved when an instance is constructed, so the lifecycle manager must be registered
        /// before any subclass is created.
        /// </summary>
        protected IApplicationLifecycleManager applicationLifecycleManager = SmartResolver.GetInstance<IApplicationLifecycleManager>();
        public abstract string LocalizedString(string key);

        public abstract void SetLanguage(string language);

        public abstract string GetCurrentLanguageCode(string defaultLanguage = null);

        public abstract string GetCurrencyLocalizedName(string culture);

        public void SetDefaultLanguage()
        {
            // The first supported language is the default, following the order in which the
            // configuration lists them.
            Language defaultLanguage = GetSupportedLanguageCodes()[0];
            SetLanguage(defaultLanguage.code);
        }

        public Language[] GetSupportedLanguageCodes()
        {
            Language[] supportedLanguages = applicationLifecycleManager.GetAppConfiguration()?.generalConfiguration?.supportedLanguages;

            if (supportedLanguages == null || supportedLanguages.Length == 0)
            {
                supportedLanguages = SmartResolver.GetInstance<IConfigurationFlag>().LanguagesShort();
            }

            return supportedLanguages;
        }

        public string[] GetSupportedLanguageNames()
        {
            Language[] supportedLanguages = GetSupportedLanguageCodes();
            string[] supportedLanguagesNames = new string[supportedLanguages.Length];

            for (int i = 0; i < supportedLanguages.Length; i++)
            {
                supportedLanguagesNames[i] = supportedLanguages[i].localName;
            }
            return supportedLanguagesNames;
        }

        public bool HasManyLanguages()
        {
            return GetSupportedLanguageCodes().Length > 1;
        }
        public Language GetCurrentLanguage()
        {
            string currentLanguageCode = GetCurrentLanguageCode();
            // A placeholder with empty names is returned when no supported language has the
            // current code; for example, a code "xx" that is absent from the list yields
            // Language("xx", "", "").
            Language result = new Language(currentLanguageCode, "","");
            Language[] supportedLanguages = GetSupportedLanguageCodes();
            
            foreach (Language language in supportedLanguages)
            {
                if (currentLanguageCode == language?.code)
                {
                    result = language;
                    break;
                }
            }
            return result;
        }
    }
}
