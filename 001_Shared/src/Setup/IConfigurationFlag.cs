namespace Shared
{
    /// <summary>
    /// The flavor's fixed settings.
    /// </summary>
    public interface IConfigurationFlag
    {
        string ServerIp();
        string ImagesBucket();
        Currency[] CultureInfoList();
        Language[] LanguagesShort();
        string getEulaUrl(string language);
    }
}
