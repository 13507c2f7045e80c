/*
 * Activity screen for validating a gift card by scanning its barcode. OnCreate sets up the title,
 * the instructions and the cancel button. setNavBar binds the top bar's totals and the cart
 * counter to view models, and routes the checkout controls back to the cart. The scanner is active
 * between OnResume, which creates it, and OnPause, which removes it. Each scan pauses the scanner
 * and passes the result to the view model's didScanBarcode.
 */
using Android.Support.V4.Content;
using System;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using com.mivalin.android.core.sdk;
using Shared;
using MvvmCross.Binding.BindingContext;
using MvvmCross;
using System.Collections.Generic;

namespace com.mivalin.android.core
{
    /**
     * Logic for Gift Card Validation page
     */
    [Activity(Label = "GiftCardValidationView", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class GiftCardValidationView : MenuableActivity<GiftCardValidationViewModel>
    {
        private IAndroidScannerManager scannerManager;
        private SmartScalableTextView titleTextView;
        private SmartScalableTextView instructionsTextView;
        private RelativeLayout scannerLayout;
        private ImageView goToCheckoutButton;
        private ViewGroup checkoutLayout;
        private TextView itemCounterTextView;
        private Button cancelButton;
        private int _calculatedCount;
        /// <summary>
        /// Binding target for MainViewModel.Count (set up in setNavBar); every change refreshes the
        /// cart badge.
        /// </summary>
        public int calculatedCount
        {
            get { return this._calculatedCount; }
            set
            {
                this._calculatedCount = value;
                this.setCounterText(this._calculatedCount);
            }
        }

        private void setCounterText(int calculatedCount)
        {
            // The counter view is looked up in setNavBar; before that, the value is only stored.
            if (this.itemCounterTextView != null)
            {

                // The badge is capped by string length: 1000 shows "999+", while 999 shows "999".
                if (calculatedCount.ToString().Length > 3)
                {
                    this.itemCounterTextView.Text = "999+";
                }
                else
                {
                    this.itemCounterTextView.Text = calculatedCount.ToString();
                }
            }

        }

        protected override void OnCreate(Android.OS.Bundle bundle)
        {
            base.OnCreate(bundle);

            this.scannerManager = SmartResolver.GetInstance<IAndroidScannerManager>();
            // setNavBar also finds the checkout icon, checkout layout and counter views, and binds
            // them.
            this.setNavBar();
            this.titleTextView = FindViewById<SmartScalableTextView>(Resource.Id.giftCardTitleTextView);
            this.instructionsTextView = FindViewById<SmartScalableTextView>(Resource.Id.giftCardInstructionsTextView);
            this.cancelButton = FindViewById<Button>(Resource.Id.giftCardCancelBtn);
            // Cancelling returns to the cart through the same view model call as the checkout
            // controls.
            this.cancelButton.SetOnClickListener(new OnClickListener(() => { this.navigateBackToCart(); }));
            this.cancelButton.Text = LanguageUtils.LocalizedString("cancel");
            this.titleTextView.Text = LanguageUtils.LocalizedString("giftCardTitle");
            FontsManager.Instance.overrideFonts(new List<Android.Views.View>() { this.titleTextView, this.instructionsTextView, this.cancelButton }, true);

        }


        protected override void LoadView()
        {
            base.LoadView();

            // The instructions text follows the view model, while the title is a fixed localized
            // string set in OnCreate.
            this.CreateBinding(this.instructionsTextView).For(v => v.Text).To(vm => vm.InstructionsTitle).Apply();
        }

        protected override int getContentView()
        {
            return Resource.Layout.gift_card_validation_view;
        }

        protected override void setNavBar()
        {
            base.setNavBar();
            var separatorMenu = FindViewById<Android.Views.View>(Resource.Id.separatorMenu);
            var separatorBack = FindViewById<Android.Views.View>(Resource.Id.separatorBack);

            // Separators may be absent from the layout, hence the null checks; their visibility
            // comes from the nav bar view.
            if (separatorMenu != null)
            {
                separatorMenu.Visibility = this.topNavBarView.GetMenuSeparatorViewStates();
            }

            if (separatorBack != null)
            {
                separatorBack.Visibility = this.topNavBarView.GetBackSeparatorViewStates();
            }

            SmartResolver.GetInstance<IMainActivityTopNavBar>().InitializeBackButton(Window.DecorView);

            SmartCurrencyTextView vatIncluded = this.topNavBarView?.getTotalVatIncludedTextView();
            // One binding set is shared. Each total is bound only when the nav bar exposes the
            // matching text view, and Apply runs after each bind.
            var bindingSet = this.CreateBindingSet<GiftCardValidationView, GiftCardValidationViewModel>();
            if (vatIncluded != null)
            {
                bindingSet
                   .Bind(topNavBarView)
                   .For(nav => nav.TotalVatIncludedPrice)
                   .To(ViewModel => ViewModel.Price);
                bindingSet.Apply();
            }

            SmartCurrencyTextView vatExcluded = this.topNavBarView?.getTotalVatExcludedTextView();
            if (vatExcluded != null)
            {
                bindingSet
                   .Bind(topNavBarView)
                   .For(nav => nav.TotalVatExcludedPrice)
                   .To(ViewModel => ViewModel.TotalGrossPrice);
                bindingSet.Apply();
            }

            SmartCurrencyTextView totalDiscountTextView = this.topNavBarView?.getTotalDiscountTextView();
            if (totalDiscountTextView != null)
            {
                bindingSet
                   .Bind(topNavBarView)
                   .For(nav => nav.TotalDiscount)
                   .To(ViewModel => ViewModel.TotalReductionPrice);
                bindingSet.Apply();
            }

            this.goToCheckoutButton = FindViewById<ImageView>(Resource.Id.checkoutButton);
            this.checkoutLayout = FindViewById<ViewGroup>(Resource.Id.checkoutLayout);
            this.itemCounterTextView = FindViewById<TextView>(Resource.Id.tvCartCounter);

            // The counter binds to MainViewModel.Count, not to this screen's
            // GiftCardValidationViewModel.
            this.CreateBinding(this).For(activity => activity.calculatedCount).To<MainViewModel>((vm) => vm.Count).Apply();

            // Pushes the stored count into the counter view that has just been found, since the
            // setter may have run before the view existed.
            this.setCounterText(this.calculatedCount);
            // The checkout icon, its layout and the counter all lead back to the cart, with clicks
            // routed through safeClickImposer.
            this.safeClickImposer.Impose(this.goToCheckoutButton, this.navigateBackToCart);
            this.safeClickImposer.Impose(this.checkoutLayout, this.navigateBackToCart);
            this.safeClickImposer.Impose(this.itemCounterTextView, this.navigateBackToCart);
            FontsManager.Instance.overrideFont(this.itemCounterTextView, true);
        }

        private void initializeScanner()
        {
            this.scannerLayout = FindViewById<RelativeLayout>(Resource.Id.giftCardScanArea);

            var barcodeType = SmartResolver.GetInstance<IBarcodeTypes>();

            // DeInitializeScanner nulls the manager on pause, so after a pause it is fetched again
            // from SmartResolver.
            if (this.scannerManager == null)
            {
                this.scannerManager = SmartResolver.GetInstance<IAndroidScannerManager>();
            }

            // Configures the manager for gift card barcodes inside the scan area of this layout.
            this.scannerManager.Initialize(barcodeType.getGiftCard(), this.scannerLayout, false);
            scannerManager.AttachOnScannedEvent((sender, parameters) => {
                // The scanner is paused before the view model receives the scan result.
                this.scannerManager.Pause();
                this.ViewModel.didScanBarcode(sender, parameters);
            });
        }

        private void DeInitializeScanner()
        {
            // Drops the reference after removal so the next OnResume rebuilds the scanner.
            this.scannerManager.Remove();
            this.scannerManager = null;
        }

        protected override void OnResume()
        {
            base.OnResume();
            this.initializeScanner();
        }

        protected override void OnPause()
        {
            base.OnPause();
            this.DeInitializeScanner();
        }

        private void navigateBackToCart(){
            this.ViewModel.navigateBackToCart();
        }
    }
}
