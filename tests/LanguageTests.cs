using com.mivalin.ext.prilalix.core;
using Shared;
using Xunit;

namespace Tests
{
    public class LanguageTests
    {
        [Fact]
        public void LanguagesComeFromTheFlavorFlagsWhenTheConfigurationHasNone()
        {
            // The configuration here lists no languages, so the single English entry comes from
            // the flavor flags.
            TestApp.Setup();
            LanguageUtil languages = (LanguageUtil)SmartResolver.GetInstance<ILanguageUtil>();
            Assert.Equal(new[] { "English" }, languages.GetSupportedLanguageNames());
            Assert.False(languages.HasManyLanguages());
            // The default language is taken from the supported list. Here that list holds only
            // English.
            languages.SetDefaultLanguage();
            Assert.Equal("en", languages.GetCurrentLanguage().code);
            Assert.Equal("English", languages.GetCurrentLanguage().name);
            Assert.Equal("Remove", LanguageUtils.LocalizedString("remove"));
        }

        [Fact]
        public void LanguagesComeFromTheAppConfigurationWhenItHasThem()
        {
            TestApp.Setup();
            SmartResolver.GetInstance<IApplicationLifecycleManager>().SetAppConfiguration(new SmartAppConfiguration
            {
                generalConfiguration = new GeneralConfiguration { supportedLanguages = new[] { new Language("es", "Spanish", "Español"), new Language("en", "English", "English") } }
            });
            LanguageUtil languages = (LanguageUtil)SmartResolver.GetInstance<ILanguageUtil>();
            Assert.True(languages.HasManyLanguages());
            // Names are listed as local names, in the configured order.
            Assert.Equal(new[] { "Español", "English" }, languages.GetSupportedLanguageNames());
            languages.SetDefaultLanguage();
            // The default is the first configured language, Spanish, not English.
            Assert.Equal("es", languages.GetCurrentLanguageCode());

            // A code missing from the supported list still becomes current, with empty name and
            // local name.
            languages.SetLanguage("fr");
            Language current = languages.GetCurrentLanguage();
            Assert.Equal(("fr", "", ""), (current.code, current.name, current.localName));
        }

        [Fact]
        public void FlavorConfigurationReachesItsCallers()
        {
            TestApp.Setup();
            IConfigurationFlag flag = SmartResolver.GetInstance<IConfigurationFlag>();
            Assert.IsType<PrilalixConfigurationFlag>(flag);
            // The EULA URL is built from the language code passed in.
            Assert.Equal("https://store.example/eula-prilalix/en.html", flag.getEulaUrl("en"));
            Assert.Equal("USD", flag.CultureInfoList()[0].name);
            Assert.Equal("840", ((ConfigurationFlagBase)flag).CountryCurrencyCode());
        }
    }
}
