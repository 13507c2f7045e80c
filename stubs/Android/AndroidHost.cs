// Stand-in for the Android host (a device can't be had here): it plays the device for the app.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using Android.App;
using Android.Content;
using Android.OS;

namespace AndroidStandIn
{
    /// <summary>
    /// Plays the device: starts the application, creates activities and runs their lifecycle
    /// (starting one pauses the one before; back or finish returns to it), and shows dialogs. The
    /// foreground activity and dialogs can be read, clicked and printed as text (the "screen").
    /// </summary>
    public static class AndroidHost
    {
        private static readonly object sync = new object();
        private static readonly List<Activity> stack = new List<Activity>();
        private static readonly List<Dialog> dialogs = new List<Dialog>();
        private static Application application;

        public static Activity Foreground
        {
            get { lock (sync) { return stack.LastOrDefault(); } }
        }

        public static List<Dialog> Dialogs
        {
            get { lock (sync) { return dialogs.ToList(); } }
        }

        /// <summary>
        /// Starts the app as the launcher does: the application's OnCreate, then its launcher
        /// activity with the intent (a deep link, say).
        /// </summary>
        public static Activity Launch(Application app, Intent intent)
        {
            lock (sync)
            {
                Foreground?.PerformPause();
                stack.Clear();
                dialogs.Clear();
                application = app;
                app.OnCreate();
                Start(intent);
                return Foreground;
            }
        }

        public static void Start(Intent intent)
        {
            lock (sync)
            {
                Foreground?.PerformPause();
                Create(intent, null);
            }
        }

        private static void Create(Intent intent, Bundle savedInstanceState)
        {
            Activity activity = (Activity)Activator.CreateInstance(intent.Component ?? LauncherActivity());
            activity.Intent = intent;
            stack.Add(activity);
            activity.PerformCreate(savedInstanceState);
            activity.PerformResume();
        }

        public static void Finish(Activity activity)
        {
            lock (sync)
            {
                bool wasForeground = activity == Foreground;
                if (!stack.Remove(activity))
                {
                    return;
                }
                if (wasForeground)
                {
                    activity.PerformPause();
                    Foreground?.PerformRestart();
                    Foreground?.PerformResume();
                }
            }
        }

        /// <summary>
        /// Destroys the foreground activity with its saved state and creates it again from that
        /// state, as after a configuration change or the process being ended; between the two,
        /// whatever the process lost can be reset.
        /// </summary>
        public static Activity Recreate(Action afterSave = null)
        {
            lock (sync)
            {
                Activity activity = Foreground;
                Bundle state = new Bundle();
                activity.PerformSaveInstanceState(state);
                activity.PerformPause();
                stack.Remove(activity);
                afterSave?.Invoke();
                activity.Intent.Component = activity.GetType();
                Create(activity.Intent, state);
                return Foreground;
            }
        }

        internal static void ShowDialog(Dialog dialog)
        {
            lock (sync) { dialogs.Add(dialog); }
        }

        internal static void RemoveDialog(Dialog dialog)
        {
            lock (sync) { dialogs.Remove(dialog); }
        }

        /// <summary>
        /// The foreground screen and the dialogs over it, as text.
        /// </summary>
        public static string Screen()
        {
            lock (sync)
            {
                StringBuilder screen = new StringBuilder();
                Activity activity = Foreground;
                screen.AppendLine($"== {activity?.GetType().Name} ==");
                activity?.Window.DecorView?.Render(screen, 0);
                foreach (Dialog dialog in dialogs)
                {
                    dialog.Render(screen);
                }
                return screen.ToString();
            }
        }

        private static Type LauncherActivity()
        {
            Assembly app = application.GetType().Assembly;
            return app.GetReferencedAssemblies().Select(Assembly.Load).Append(app)
                .SelectMany(assembly => assembly.GetTypes())
                .First(type => type.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
        }
    }
}
