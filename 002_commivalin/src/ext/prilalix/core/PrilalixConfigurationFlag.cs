using Shared;

namespace com.mivalin.ext.prilalix.core
{
    /// <summary>
    ///     Implement of IConfigurationFlag
    /// </summary>
    public class PrilalixConfigurationFlag : ConfigurationFlagBase
    {
        /// <summary>
        ///  Server IP Connection
        /// </summary>
        /// <returns>ServerIp</returns>
        public override string ServerIp() => "https://store.example";

        /// <summary>
        /// UAT IP Connection
        /// </summary>
        /// <returns>UAT Ip</returns>
        public override string UAT_IP() => "https://store-uat.example";

        /// <summary>
        /// QA IP
        /// </summary>
        /// <returns>Qa Ip</returns>
        public override string QA_IP() => UAT_IP();

        /// <summary>
        ///     DEV IP
        /// </summary>
        /// <returns>Dev Ip</returns>
        public override string Dev_Ip() => "";

        /// <summary>
        /// Returns an empty string, so this flavor supplies no bucket name of its own; image lookup
        /// goes through the resolver registered in PrilalixBaseSetup.
        /// </summary>
        public override string ImagesBucket() => "";

        /// <summary>
        ///     Currency List
        /// </summary>
        /// <returns>Currency List</returns>
        public override Currency[] CultureInfoList()
        {
            // Only one culture is offered, so prices always format as en-US with "$" and the ISO
            // code "USD".
            var en = new Currency("en-US", "$" , "USD");

            return new[] { en };
        }

        /// <summary>
        /// Has Bags
        /// </summary>
        /// <returns>Has Bags</returns>
        public override bool HasBags() => true;

        /// <summary>
        ///     Languages
        /// </summary>
        /// <returns>Languages</returns>
        public override Language[] LanguagesShort()
        {
            // English is the sole language, so any language choice resolves to "en".
            var en = new Language("en", "English", "English");
            return new[] { en };
        }

        /// <summary>
        ///     CountryCurrencyCode
        /// </summary>
        /// <returns>CountryCurrencyCode</returns>
        public override string CountryCurrencyCode() => "840";

        /// <summary>
        ///     Eula Url
        /// </summary>
        /// <param name="language">En-us</param>
        /// <returns>Eula Url</returns>
        public override string getEulaUrl(string language) => base.getEulaUrl("eula-prilalix", language);
    }
}
