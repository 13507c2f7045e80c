/*
 * Runs the app end to end in AndroidHost against a local StoreServer. It launches from a deep
 * link, rescans an order and puts item errors into the shared container. It then clicks through
 * the error list, a picker dialog and the gift card screen, printing the screen after each step.
 * Every step is synchronized by polling: Show waits for the expected foreground activity with no
 * progress dialog, and WaitFor retries a check every 20 ms for up to 20 seconds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Android.App;
using Android.Content;
using Android.Support.V7.Widget;
using Android.Views;
using AndroidStandIn;
using com.mivalin.android.core;
using com.mivalin.android.prilalix;
using com.mivalin.devices.api;
using Shared;
using StoreServerStandIn;
using Resource = com.mivalin.android.core.Resource;

namespace Example
{
    /// <summary>
    /// Plays the Android host for the app on the store server stand-in, and does what the shopper
    /// (and the callers the app doesn't have yet) would, printing the screen after each step.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            // The using block disposes the server after the run, even when a step times out.
            using (StoreServer server = new StoreServer(StoreServer.DefaultDataFile))
            {
                // Set before Launch, so the value is already in the environment when the app
                // starts.
                Environment.SetEnvironmentVariable("STORE_SERVER_URL", server.Url);

                // Launch runs the application's OnCreate, then starts the activity marked
                // MainLauncher with this intent, whose query carries the customer id.
                AndroidHost.Launch(new PrilalixApplication(), new Intent(Intent.ActionView, Android.Net.Uri.Parse("https://store.example/?customerId=shopper-1")));
                Show<MainView>("The app starts on the cart from a deep link; customer " + SmartResolver.GetInstance<ICustomerCardDataModelInspector>().uuid);

                IOrderRescanActionHandler rescan = SmartResolver.GetInstance<IOrderRescanActionHandler>();
                rescan.initialize(1001);
                // .Result blocks this thread until the rescan task finishes.
                Console.WriteLine("Order 1001 rescanned: " + rescan.ExecuteAsync().Result);

                List<LinkedItem> apples = new List<LinkedItem>
                {
                    new LinkedItem { barcode = "7290000000028", description = "Red apples 1kg" },
                    new LinkedItem { barcode = "7290000000035", description = "Green apples 1kg" }
                };
                // The errors go straight into the resolved container before navigating, so the
                // error screen finds them when it opens. Both linked-item errors share one apples
                // list.
                ItemErrorContainer container = SmartResolver.GetInstance<IOnlineItemErrorsModelInspector>().container;
                container.itemErrorDtos.Add(new ItemErrorDto("7290000000011", "error", null, "7290000000011", 110, "1"));
                container.linkedItemErrorDtos.Add(new LinkedItemErrorDto("200", "error", "Apples", "200", 118, "2", apples));
                container.linkedItemErrorDtos.Add(new LinkedItemErrorDto("201", "error", "Loose apples", "201", 118, "3", apples));
                container.onlineItemErrorDtos.Add(new OnlineItemErrorDto("9000000000017", "error", "Gift card $50", null, 120, "4", null, null));
                SmartNavigator.Instance.Navigate<OnlineItemErrorsViewModel>();
                Show<OnlineItemErrorsView>("The item errors");

                // Rows are found by child index in the list, and the picker may appear later,
                // hence the wait for the first AlertDialog.
                Row(3).FindViewById<View>(Resource.Id.actionButton).PerformClick();
                AlertDialog picker = WaitFor(() => AndroidHost.Dialogs.OfType<AlertDialog>().FirstOrDefault());
                Show<OnlineItemErrorsView>("Handling the first linked-item error opens the picker");
                // Item 0 is the first of the apples list. The next wait passes once that row's
                // action button is Gone.
                picker.ClickItem(0);
                WaitFor(() => Row(3).FindViewById<View>(Resource.Id.actionButton).Visibility == ViewStates.Gone);
                Show<OnlineItemErrorsView>("Red apples chosen: the error is handled");

                Row(4).FindViewById<View>(Resource.Id.errorTextView).PerformClick();
                Show<OnlineItemErrorsView>("The other linked-item error removed");

                Row(5).FindViewById<View>(Resource.Id.actionButton).PerformClick();
                Show<GiftCardValidationView>("Handling the gift card error opens the gift card screen");

                ((Scanner)SmartResolver.GetInstance<IScannerManager>()).Scan("5012345678900", BarcodeType.Ean13);
                Show<OnlineItemErrorsView>("A valid activation code scanned: the gift card is added and its error gone");

                // Foreground is whatever activity is on top of the host's stack at this moment.
                AndroidHost.Foreground.FindViewById<View>(Resource.Id.doneButton).PerformClick();
                Show<MainView>("Done: back to the cart");
                SmartOrder order = SmartResolver.GetInstance<ITransactionLifecycleManager>().GetSmartOrder();
                Console.WriteLine($"Order {order.id}: {order.totalItems} items, total {order.totalPrice}");
            }
        }

        private static View Row(int position)
        {
            // GetChildAt gives null past the last child, so the caller's FindViewById would then
            // throw.
            return AndroidHost.Foreground.FindViewById<RecyclerView>(Resource.Id.onlineItemErrorsRecyclerView).GetChildAt(position);
        }

        /// <summary>
        /// Waits for the screen and for the HUD to go, then prints it.
        /// </summary>
        private static void Show<TActivity>(string step)
        {
            // Both must hold at once: the expected activity on top and no ProgressDialog showing.
            WaitFor(() => AndroidHost.Foreground is TActivity && !AndroidHost.Dialogs.OfType<ProgressDialog>().Any());
            Thread.Sleep(200);
            Console.WriteLine($"\n# {step}\n{AndroidHost.Screen()}");
        }

        private static T WaitFor<T>(Func<T> value)
        {
            // The deadline is 20 seconds from the call; past it, a TimeoutException ends the run.
            DateTime end = DateTime.Now.AddSeconds(20);
            T result;
            // Null and false both count as not ready, so one method serves object checks and bool
            // checks; for a bool check it returns true. A check that throws ends the wait at once.
            while ((result = value()) == null || result.Equals(false))
            {
                if (DateTime.Now > end)
                {
                    throw new TimeoutException("the app did not get there");
                }
                Thread.Sleep(20);
            }
            return result;
        }
    }
}
