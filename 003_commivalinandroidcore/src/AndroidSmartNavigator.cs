using System;
using System.Linq;
using Android.App;
using Android.Content;
using Shared;

namespace com.mivalin.android.core
{
    /// <summary>
    /// Opens the activity of a view model, found by name: XViewModel is shown by XView.
    /// </summary>
    public class AndroidSmartNavigator : SmartNavigator
    {
        /// <summary>
        /// The screen in the foreground, which dialogs and navigation start from.
        /// </summary>
        public static Activity CurrentActivity { get; set; }

        public override void Navigate<TViewModel>()
        {
            string viewName = typeof(TViewModel).Name.Replace("ViewModel", "View");
            Type view = GetType().Assembly.GetTypes().First(type => type.Name == viewName && typeof(Activity).IsAssignableFrom(type));
            CurrentActivity.StartActivity(new Intent(CurrentActivity, view));
        }
    }
}
