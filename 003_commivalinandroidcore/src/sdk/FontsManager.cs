/*
 * Applies Android's default typeface, bold or normal, to each given view that is a TextView
 * (buttons and edit fields included), leaving any other view as it is; the single instance holds
 * no state.
 */
using System.Collections.Generic;
using Android.Graphics;
using Android.Views;
using Android.Widget;

namespace com.mivalin.android.core.sdk
{
    /// <summary>
    /// Gives text views the app's font, bold or regular.
    /// </summary>
    public class FontsManager
    {
        public static FontsManager Instance { get; } = new FontsManager();

        public void overrideFont(View view, bool bold)
        {
            (view as TextView)?.SetTypeface(Typeface.Default, bold ? TypefaceStyle.Bold : TypefaceStyle.Normal);
        }

        public void overrideFonts(List<View> views, bool bold)
        {
            // A null list throws here, while null entries in it are skipped by the cast in
            // overrideFont.
            foreach (View view in views)
            {
                overrideFont(view, bold);
            }
        }
    }
}
