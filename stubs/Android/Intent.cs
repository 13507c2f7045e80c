// Stand-in for Xamarin.Android (the Android host can't be had here): the members the app calls.
using System;
using Android.OS;

namespace Android.Content
{
    public class Intent
    {
        public const string ActionView = "android.intent.action.VIEW";

        public string Action { get; set; }
        public Android.Net.Uri Data { get; set; }
        public Bundle Extras { get; private set; }
        /// <summary>The activity to start; null starts the launcher activity.</summary>
        public Type Component { get; set; }

        public Intent(string action, Android.Net.Uri data = null)
        {
            Action = action;
            Data = data;
        }

        public Intent(Context context, Type component)
        {
            Component = component;
        }

        public Intent PutExtra(string key, string value)
        {
            (Extras = Extras ?? new Bundle()).PutString(key, value);
            return this;
        }

        public override string ToString()
        {
            return $"Intent {{ act={Action} dat={Data} cmp={Component?.Name} }}";
        }
    }
}
