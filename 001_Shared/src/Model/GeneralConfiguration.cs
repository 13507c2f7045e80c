/*
 * The list of supported languages taken from the app configuration.
 */
namespace Shared
{
    public class GeneralConfiguration
    {
        public Language[] supportedLanguages { get; set; }
    }
}
