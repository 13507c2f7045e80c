using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using com.mivalin.android.core;
using com.mivalin.android.core.sdk;
using com.mivalin.android.prilalix;
using com.mivalin.devices.api;
using Shared;
using StoreServerStandIn;
using AndroidStandIn;
using Resource = com.mivalin.android.core.Resource;
using Xunit;

namespace Tests
{
    public class AppTests
    {
        private const string GiftCard = "9000000000017";

        /// <summary>
        /// Starts the app on the store server stand-in, as the launcher does, and loads order 1001.
        /// </summary>
        private static StoreServer StartApp(string link = null, bool loadOrder = true)
        {
            StoreServer server = TestApp.StartServer();
            AndroidHost.Launch(new PrilalixApplication(), new Intent(Intent.ActionView, link == null ? null : Android.Net.Uri.Parse(link)));
            TestApp.WaitFor(() => AndroidHost.Dialogs.Count == 0);
            if (loadOrder)
            {
                IOrderRescanActionHandler rescan = SmartResolver.GetInstance<IOrderRescanActionHandler>();
                rescan.initialize(1001);
                rescan.ExecuteAsync().Wait();
            }
            return server;
        }

        private static SmartOrder CurrentOrder => SmartResolver.GetInstance<ITransactionLifecycleManager>().GetSmartOrder();
        private static Scanner Scanner => (Scanner)SmartResolver.GetInstance<IScannerManager>();

        private static void WaitForScreen<TActivity>()
        {
            TestApp.WaitFor(() => AndroidHost.Foreground is TActivity && AndroidHost.Dialogs.Count(dialog => dialog is ProgressDialog) == 0);
        }

        private static AlertDialog WaitForAlert()
        {
            TestApp.WaitFor(() => AndroidHost.Dialogs.OfType<AlertDialog>().Any());
            return AndroidHost.Dialogs.OfType<AlertDialog>().Single();
        }

        private static void OpenGiftCardScreen(bool fromErrors)
        {
            IGiftCardValidationModelInspector inspector = SmartResolver.GetInstance<IGiftCardValidationModelInspector>();
            inspector.barcode = GiftCard;
            inspector.offlineItem = fromErrors;
            SmartNavigator.Instance.Navigate<GiftCardValidationViewModel>();
            WaitForScreen<GiftCardValidationView>();
        }

        [Fact]
        public void AppStartsOnTheCartAndTakesTheDeepLinksCustomerId()
        {
            TestApp.Setup();
            using (StartApp("https://store.example/?customerId=abc", false))
            {
                Assert.IsType<MainView>(AndroidHost.Foreground);
                Assert.Equal("abc", SmartResolver.GetInstance<ICustomerCardDataModelInspector>().uuid);
                Assert.NotNull(SmartResolver.GetInstance<IApplicationLifecycleManager>().GetAppConfiguration());
            }
            using (StartApp("https://prilalix.page.link/?link=https%3A%2F%2Fstore.example%2F%3FcustomerId%3Ddef&apn=x", false))
            {
                Assert.Equal("def", SmartResolver.GetInstance<ICustomerCardDataModelInspector>().uuid);
            }
            using (StartApp(null, false))
            {
                Assert.Null(SmartResolver.GetInstance<ICustomerCardDataModelInspector>().uuid);
            }
        }

        [Fact]
        public void GiftCardActivatedFromTheCartReturnsToTheCart()
        {
            using (StartApp())
            {
                OpenGiftCardScreen(false);
                string screen = AndroidHost.Screen();
                foreach (string shown in new[] { "\"Gift card activation\"", "\"Scan the activation code on the back of the gift card\"", "\"Cancel\"", "#tvCartCounter: \"2\"", "#totalVatIncludedTextView: \"$7.00\"" })
                {
                    Assert.Contains(shown, screen);
                }

                Assert.True(Scanner.Scan("111", BarcodeType.Ean13));
                WaitForAlert().ClickPositive();
                TestApp.WaitFor(() => !Scanner.IsPaused && AndroidHost.Screen().Contains("Scan the activation code"));
                Assert.False(Scanner.Scan("5012345678900", BarcodeType.Code128));
                Assert.True(Scanner.Scan("5012345678900", BarcodeType.Ean13));
                WaitForScreen<MainView>();
                TestApp.WaitFor(() => CurrentOrder.totalPrice == 57);
                Assert.Contains("#tvCartCounter: \"3\"", AndroidHost.Screen());
            }
        }

        [Fact]
        public void GiftCardOfflineActivationAndCancelReturnToTheCart()
        {
            using (StartApp())
            {
                OpenGiftCardScreen(false);
                Assert.True(Scanner.Scan("5012345678917", BarcodeType.Ean13));
                AlertDialog alert = WaitForAlert();
                Assert.Equal("Gift card not activated yet", alert.Title);
                Assert.IsType<GiftCardValidationView>(AndroidHost.Foreground);
                alert.ClickPositive();
                WaitForScreen<MainView>();

                OpenGiftCardScreen(false);
                double total = CurrentOrder.totalPrice;
                AndroidHost.Foreground.FindViewById<Button>(Resource.Id.giftCardCancelBtn).PerformClick();
                WaitForScreen<MainView>();
                Assert.Null(SmartResolver.GetInstance<IGiftCardValidationModelInspector>().barcode);
                Assert.Equal(total, CurrentOrder.totalPrice);
            }
        }

        private static View Row(int position)
        {
            return AndroidHost.Foreground.FindViewById<RecyclerView>(Resource.Id.onlineItemErrorsRecyclerView).GetChildAt(position);
        }

        [Fact]
        public void ItemErrorsAreHandledAndRemovedUntilDone()
        {
            using (StartApp())
            {
                List<LinkedItem> apples = new List<LinkedItem> { new LinkedItem { barcode = "7290000000028", description = "Red apples 1kg" }, new LinkedItem { barcode = "7290000000035", description = "Green apples 1kg" } };
                ItemErrorContainer container = SmartResolver.GetInstance<IOnlineItemErrorsModelInspector>().container;
                container.itemErrorDtos.Add(new ItemErrorDto("7290000000011", "error", null, "7290000000011", 110, "1"));
                container.linkedItemErrorDtos.Add(new LinkedItemErrorDto("200", "error", "Apples", "200", 118, "2", apples));
                container.linkedItemErrorDtos.Add(new LinkedItemErrorDto("201", "error", "More apples", "201", 118, "3", apples));
                container.onlineItemErrorDtos.Add(new OnlineItemErrorDto(GiftCard, "error", "Gift card $50", null, 120, "4", null, null));
                SmartNavigator.Instance.Navigate<OnlineItemErrorsViewModel>();
                WaitForScreen<OnlineItemErrorsView>();
                TestApp.WaitFor(() => AndroidHost.Screen().Contains("[image 1x1]"));
                string screen = AndroidHost.Screen();
                foreach (string shown in new[] { "\"scanning errors\"", "\"Barcode#\"", "#detailsTextView: \"7290000000011\"", "\"Item not found\"", "\"Linked item errors\"", "\"Apples\"", "\"online item errors\"", "[offlineGiftCardIcon]", "\"Remove\"", "#actionButton" })
                {
                    Assert.Contains(shown, screen);
                }

                Row(3).FindViewById<View>(Resource.Id.actionButton).PerformClick();
                AlertDialog picker = WaitForAlert();
                Assert.Equal(new[] { "Red apples 1kg", "Green apples 1kg" }, picker.Items);
                picker.ClickItem(1);
                TestApp.WaitFor(() => Row(3).FindViewById<View>(Resource.Id.actionButton).Visibility == ViewStates.Gone);
                Assert.Equal(10.8, CurrentOrder.totalPrice);

                Row(4).FindViewById<View>(Resource.Id.errorTextView).PerformClick();
                Assert.Single(container.linkedItemErrorDtos);
                Assert.Contains("\"online item errors\"", AndroidHost.Screen());
                AndroidHost.Foreground.FindViewById<View>(Resource.Id.doneButton).PerformClick();
                Assert.IsType<OnlineItemErrorsView>(AndroidHost.Foreground);

                Row(5).FindViewById<View>(Resource.Id.actionButton).PerformClick();
                WaitForScreen<GiftCardValidationView>();
                Assert.True(Scanner.Scan("5012345678900", BarcodeType.Ean13));
                WaitForScreen<OnlineItemErrorsView>();
                Assert.Empty(container.onlineItemErrorDtos);
                Assert.DoesNotContain("online item errors", AndroidHost.Screen());
                AndroidHost.Foreground.FindViewById<View>(Resource.Id.doneButton).PerformClick();
                WaitForScreen<MainView>();
            }
        }

        [Fact]
        public void RemovingTheLastLinkedErrorKeepsTheGiftCardSectionRight()
        {
            using (StartApp())
            {
                ItemErrorContainer container = SmartResolver.GetInstance<IOnlineItemErrorsModelInspector>().container;
                container.linkedItemErrorDtos.Add(new LinkedItemErrorDto("200", "error", "Apples", "200", 118, "2", new List<LinkedItem>()));
                container.onlineItemErrorDtos.Add(new OnlineItemErrorDto(GiftCard, "error", "Gift card $50", null, 120, "4", null, null));
                SmartNavigator.Instance.Navigate<OnlineItemErrorsViewModel>();
                WaitForScreen<OnlineItemErrorsView>();

                Row(1).FindViewById<View>(Resource.Id.errorTextView).PerformClick();
                string screen = AndroidHost.Screen();
                Assert.DoesNotContain("Linked item errors", screen);
                Assert.Contains("\"online item errors\"", screen);
                Assert.Contains("\"Gift card $50\"", screen);
                Row(1).FindViewById<View>(Resource.Id.errorTextView).PerformClick();
                Assert.Equal(0, AndroidHost.Foreground.FindViewById<RecyclerView>(Resource.Id.onlineItemErrorsRecyclerView).ChildCount);
            }
        }

        [Fact]
        public void ItemErrorAdapterShowsAFlatListAndCallsItsActions()
        {
            using (StartApp(null, false))
            {
                List<string> calls = new List<string>();
                List<ItemErrorDto> errors = new List<ItemErrorDto> { new ItemErrorDto("7290000000011", "error", null, null, 110, "1"), new OnlineItemErrorDto(GiftCard, "error", "Gift card $50", null, 120, "4", null, null) };
                RecyclerView list = new RecyclerView(AndroidHost.Foreground);
                ItemErrorAdapter adapter = new ItemErrorAdapter(errors, (item, position) => calls.Add("handle " + item.barcode + " " + position), (item, position) => calls.Add("remove " + item.barcode + " " + position));
                list.SetAdapter(adapter);
                Assert.Equal(2, list.ChildCount);
                Assert.Equal("offlineScanningErrorIcon", list.GetChildAt(0).FindViewById<ImageView>(Resource.Id.itemImage).Drawable.Name);
                Assert.Equal("Gift card $50", list.GetChildAt(1).FindViewById<TextView>(Resource.Id.titleTextView).Text);
                list.GetChildAt(1).FindViewById<View>(Resource.Id.actionButton).PerformClick();
                list.GetChildAt(1).FindViewById<View>(Resource.Id.errorTextView).PerformClick();
                Assert.Equal(new[] { "handle " + GiftCard + " 1", "remove " + GiftCard + " 1" }, calls);

                // A holder bound anew to the other kind of item keeps nothing of the old one.
                (errors[0], errors[1]) = (errors[1], errors[0]);
                adapter.NotifyItemChanged(0);
                adapter.NotifyItemChanged(1);
                TextView removeLink = list.GetChildAt(0).FindViewById<TextView>(Resource.Id.errorTextView);
                Assert.Equal((0, TypefaceStyle.Normal), (removeLink.TextColor.R, removeLink.TypefaceStyle));
                Assert.False(list.GetChildAt(1).FindViewById<View>(Resource.Id.errorTextView).PerformClick());
                Assert.Equal(2, calls.Count);
            }
        }

        [Fact]
        public void GiftCardInspectorSurvivesTheActivitysSaveAndRestore()
        {
            using (StartApp())
            {
                OpenGiftCardScreen(true);
                AndroidHost.Recreate(() =>
                {
                    new PrilalixApplication().OnCreate();
                    Assert.Null(SmartResolver.GetInstance<IGiftCardValidationModelInspector>().barcode);
                });
                IGiftCardValidationModelInspector inspector = SmartResolver.GetInstance<IGiftCardValidationModelInspector>();
                Assert.IsType<GiftCardValidationView>(AndroidHost.Foreground);
                Assert.Equal((GiftCard, true), (inspector.barcode, inspector.offlineItem));
            }
        }
    }
}
