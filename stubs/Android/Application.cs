// Stand-in for Xamarin.Android (the Android host can't be had here): the members the app calls.
using Android.Content;

namespace Android.App
{
    public class Application : Context
    {
        public virtual void OnCreate()
        {
        }
    }
}
