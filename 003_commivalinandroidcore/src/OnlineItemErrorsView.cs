/*
 * Shows the order's item errors in a recycler list fed by the view model's online model inspector.
 * The adapter's handle and remove events go straight to the view model's methods. The refresh
 * observer is registered only while the screen is resumed, and when the inspector fires it marks
 * the adapter for refresh.
 */
using System;
using Android.App;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Widget;
using com.mivalin.android.core.sdk;
using Shared;
using Shared.MivaLin;

namespace com.mivalin.android.core
{
    /// <summary>
    /// The order's item errors by section; handling or removing one goes to the view model, and the
    /// list redraws when the errors are refreshed.
    /// </summary>
    [Activity(Label = "OnlineItemErrorsView", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class OnlineItemErrorsView : MenuableActivity<OnlineItemErrorsViewModel>
    {
        private OnlineItemErrorAdapter adapter;
        private Observer<Action> refreshObserver;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            this.setNavBar();

            this.adapter = new OnlineItemErrorAdapter();
            this.adapter.handleItemEvent += ViewModel.handleItem;
            this.adapter.removeItemEvent += ViewModel.removeItem;
            this.adapter.container = ViewModel.onlineModelInspector.container;
            FindViewById<RecyclerView>(Resource.Id.onlineItemErrorsRecyclerView).SetAdapter(this.adapter);
            // Built once and reused, so OnPause removes the same instance that OnResume
            // registered.
            this.refreshObserver = new Observer<Action>(null, action => this.adapter.refresh = true);

            Button doneButton = FindViewById<Button>(Resource.Id.doneButton);
            doneButton.Text = LanguageUtils.LocalizedString("done");
            // The done button's click is routed through safeClickImposer rather than a plain click
            // listener.
            this.safeClickImposer.Impose(doneButton, ViewModel.doneButtonClicked);
        }

        protected override void OnResume()
        {
            base.OnResume();
            // Registering comes before the refresh request, so the refresh that follows can reach
            // this screen's list.
            ViewModel.onlineModelInspector.refreshAction.RegisterObserver(this.refreshObserver);
            ViewModel.onlineModelInspector.refresh();
        }

        protected override void OnPause()
        {
            base.OnPause();
            // Unregistering on pause keeps refreshes from marking the list while the screen is not
            // in the foreground.
            ViewModel.onlineModelInspector.refreshAction.UnregisterObserver(this.refreshObserver);
        }

        protected override int getContentView()
        {
            return Resource.Layout.online_item_errors_view;
        }
    }
}
