/*
 * Base for a flavor's settings. Subclasses supply the server addresses, images bucket, currencies,
 * languages and bag flag, and the EULA links are derived from ServerIp.
 */
namespace Shared
{
    public abstract class ConfigurationFlagBase : IConfigurationFlag
    {
        public abstract string ServerIp();
        public abstract string UAT_IP();
        public abstract string QA_IP();
        public abstract string Dev_Ip();
        public abstract string ImagesBucket();
        public abstract Currency[] CultureInfoList();
        public abstract bool HasBags();
        public abstract Language[] LanguagesShort();
        public abstract string CountryCurrencyCode();

        /// <summary>
        /// The one-argument form, which is the one IConfigurationFlag exposes, asks for the page
        /// named eula. For example, server S and language en give S/eula/en.html.
        /// </summary>
        public virtual string getEulaUrl(string language) => getEulaUrl("eula", language);

        /// <summary>
        /// The EULA page of the given name and language on the server.
        /// </summary>
        public string getEulaUrl(string name, string language) => $"{ServerIp()}/{name}/{language}.html";
    }
}
