// Stand-in for Xamarin.Android (the Android host can't be had here): the members the app calls.
using System;
using Android.Content;
using Android.OS;
using Android.Views;
using AndroidStandIn;

namespace Android.App
{
    /// <summary>
    /// The host (AndroidHost) creates activities and runs their lifecycle through the Perform* calls.
    /// </summary>
    public class Activity : Context
    {
        public Intent Intent { get; set; }
        public Window Window { get; }

        public Activity()
        {
            Window = new Window();
        }

        protected virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        protected virtual void OnStart()
        {
        }

        protected virtual void OnPostCreate(Bundle savedInstanceState)
        {
        }

        protected virtual void OnResume()
        {
        }

        protected virtual void OnPause()
        {
        }

        protected virtual void OnSaveInstanceState(Bundle outState)
        {
        }

        public void SetContentView(int layoutResID)
        {
            Window.DecorView = LayoutInflater.From(this).Inflate(layoutResID, null, false);
        }

        public T FindViewById<T>(int id) where T : View
        {
            return Window.DecorView?.FindViewById<T>(id);
        }

        public void StartActivity(Intent intent)
        {
            AndroidHost.Start(intent);
        }

        public void StartActivity(Type activityType)
        {
            StartActivity(new Intent(this, activityType));
        }

        /// <summary>
        /// Here finishing removes the activity and resumes the one below at once, while on a device
        /// Finish only requests it and the lifecycle calls come later.
        /// </summary>
        public virtual void Finish()
        {
            AndroidHost.Finish(this);
        }

        public virtual void OnBackPressed()
        {
            Finish();
        }

        internal void PerformCreate(Bundle savedInstanceState)
        {
            OnCreate(savedInstanceState);
            OnStart();
            OnPostCreate(savedInstanceState);
        }

        /// <summary>
        /// Android calls OnRestart before OnStart; here only OnStart runs.
        /// </summary>
        internal void PerformRestart()
        {
            OnStart();
        }

        internal void PerformResume()
        {
            OnResume();
        }

        internal void PerformPause()
        {
            OnPause();
        }

        internal void PerformSaveInstanceState(Bundle outState)
        {
            OnSaveInstanceState(outState);
        }
    }
}
