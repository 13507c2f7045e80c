/*
 * Base activity for screens driven by a MenuViewModel. On create it first restores every lifecycle
 * model inspector the resolver holds from the saved bundle, then sets the layout the subclass
 * names and tells the view model. LoadView runs once, from the first OnPostCreate. On resume the
 * activity becomes AndroidSmartNavigator's current one. On saving state each inspector writes
 * itself under its type's full name, the same key the restore reads. setNavBar, when a subclass
 * calls it after the layout is set, links the bar in the layout to the view model's menu entries.
 */
using System.Collections.Generic;
using System.IO;
using Android.OS;
using MvvmCross.Platforms.Android.Views;
using Shared;

namespace com.mivalin.android.core.sdk
{
    /// <summary>
    /// Base of the screens with the top bar: builds the content view, runs the view model's
    /// lifecycle, loads the view once after creation, and keeps the model inspectors' state in the
    /// activity's saved state.
    /// </summary>
    public abstract class MenuableActivity<TViewModel> : MvxActivity<TViewModel> where TViewModel : MenuViewModel, new()
    {
        protected TopNavBarView topNavBarView;
        /// <summary>
        /// One imposer per activity, so every view imposed through it shares one last-click time: a
        /// click on any of them blocks clicks on all of them for 500 ms.
        /// </summary>
        protected SafeClickImposer safeClickImposer = new SafeClickImposer();
        /// <summary>
        /// Keeps LoadView to the first OnPostCreate of this instance, even if OnPostCreate were
        /// called again.
        /// </summary>
        private bool viewLoaded;

        protected abstract int getContentView();

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            // The bundle is null on a first launch. When it is not, the inspectors get their saved
            // state back before the layout is set and before the view model hears of the creation.
            if (bundle != null)
            {
                restoreModelInspectors(bundle);
            }
            SetContentView(getContentView());
            ViewModel.OnViewCreate();
        }

        protected virtual void setNavBar()
        {
            // Needs SetContentView done first. If the layout has no view with this id,
            // FindViewById gives null and the next line throws.
            this.topNavBarView = FindViewById<TopNavBarView>(Resource.Id.topNavBarView);
            this.topNavBarView.menuComponents = ViewModel.getMenuComponents();
        }

        /// <summary>
        /// Runs once, after OnCreate; the place for the view's bindings.
        /// </summary>
        protected virtual void LoadView()
        {
        }

        protected override void OnStart()
        {
            base.OnStart();
            ViewModel.OnViewStart();
        }

        protected override void OnPostCreate(Bundle savedInstanceState)
        {
            base.OnPostCreate(savedInstanceState);
            if (!viewLoaded)
            {
                viewLoaded = true;
                LoadView();
            }
        }

        protected override void OnResume()
        {
            base.OnResume();
            // Set on every resume, so returning to this screen from one above makes it the
            // navigator's current activity again.
            AndroidSmartNavigator.CurrentActivity = this;
        }

        protected override void OnSaveInstanceState(Bundle outState)
        {
            base.OnSaveInstanceState(outState);
            // Each inspector gets a fresh stream, and its bytes are stored under its type's
            // FullName, the key restoreModelInspectors looks up.
            foreach (KeyValuePair<System.Type, BaseLifecycleModelInspector> inspector in SmartResolver.GetInstancesOf<BaseLifecycleModelInspector>())
            {
                MemoryStream stream = new MemoryStream();
                inspector.Value.SaveState(new BinarySerializer(stream), 0);
                outState.PutByteArray(inspector.Key.FullName, stream.ToArray());
            }
        }

        private void restoreModelInspectors(Bundle bundle)
        {
            foreach (KeyValuePair<System.Type, BaseLifecycleModelInspector> inspector in SmartResolver.GetInstancesOf<BaseLifecycleModelInspector>())
            {
                byte[] state = bundle.GetByteArray(inspector.Key.FullName);
                // A missing key gives null, so an inspector with nothing saved keeps its current
                // state.
                if (state != null)
                {
                    inspector.Value.RestoreState(new BinaryDeserializer(new MemoryStream(state)));
                }
            }
        }
    }
}
