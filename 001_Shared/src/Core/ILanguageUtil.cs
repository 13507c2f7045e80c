/*
 * Looks up the display text for a key in the current language.
 */
namespace Shared
{
    public interface ILanguageUtil
    {
        string LocalizedString(string key);
    }
}
