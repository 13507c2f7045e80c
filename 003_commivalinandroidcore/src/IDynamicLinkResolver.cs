/*
 * Takes the launching intent; MainView passes its own intent when it is created.
 */
using Android.Content;

namespace com.mivalin.android.core
{
    public interface IDynamicLinkResolver
    {
        void parseDynamicLink(Intent intent);
    }
}
