/*
 * Static shortcut that resolves the registered ILanguageUtil on each call to look up a key.
 */
namespace Shared
{
    public static class LanguageUtils
    {
        public static string LocalizedString(string key)
        {
            return SmartResolver.GetInstance<ILanguageUtil>().LocalizedString(key);
        }
    }
}
