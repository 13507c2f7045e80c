/*
 * Drives the screen where a gift card's activation code is scanned for an item chosen earlier,
 * whose barcode and offline flag arrive through the gift card inspector. OnViewStart resolves the
 * scanner manager and inspector, then loads the order totals. A scan shows a progress HUD and runs
 * an add-scanned-item action handler. Its callback hides the HUD and then does one of three
 * things: it recalculates the basket and leaves, it warns and leaves, or it resumes scanning.
 * Leaving clears the inspector and goes to the online item errors list for offline items, or to
 * the main screen otherwise.
 */
using com.mivalin.devices.api;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using Shared.MivaLin.Menu;

namespace Shared
{
    public class GiftCardValidationViewModel : MenuViewModel
    {
        private IScannerManager scannerManager;
        private IGiftCardValidationModelInspector giftCardModelInspector;
        /// <summary>
        /// Set only when the add succeeds; navigateAsOfflineItem reads it to decide whether to drop
        /// the item's error entry.
        /// </summary>
        private bool actionHandlerSuccess = false;
     
        private double _price;
        private double _totalGrossPrice;
        private double _totalReductionPrice;
        private string _instructionsTitle;

        // we are not able to override the properties declared in the base, therefore we need to implement INotifyPropertyChanged manually 
        public override int Count
        {
            get => base.Count;
            set
            {
                base.Count = value;
                this.RaisePropertyChanged("Count");
            }
        }
        public string Price
        {
            // Rounds to two decimals and formats with the current culture's default format, so
            // 3.14159 becomes "3.14" and 7.5 stays "7.5" without padding.
            get => Math.Round(_price, 2).ToString() ?? "";
            set
            {
                // Parsed with double.Parse under the current culture, so a null or non-numeric
                // string throws before any notification is raised.
                _price = double.Parse(value);
                RaisePropertyChanged(() => Price);
            }
        }
        public string TotalGrossPrice
        {
            get => Math.Round(_totalGrossPrice, 2).ToString() ?? "";
            set
            {
                _totalGrossPrice = double.Parse(value);
                RaisePropertyChanged(() => TotalGrossPrice);
            }
        }
        public double TotalReductionPrice
        {
            get => _totalReductionPrice;
            set
            {
                _totalReductionPrice = value;
                RaisePropertyChanged(() => TotalReductionPrice);
            }
        }
        public string InstructionsTitle
        {
            get => _instructionsTitle;
            set 
            {
                _instructionsTitle = value;
                RaisePropertyChanged(() => InstructionsTitle);
            }
        }

        public void updateView()
        {
            // Nothing is refreshed unless CheckAppUserIsActive returns true for the MainViewModel
            // name.
            if (CheckAppUserIsActive(nameof(MainViewModel)))
            {
                InvokeOnMainThread(() =>
                {
                    SmartOrder currentOrder = GetSmartOrder();
                    // The backing fields, including the inherited _orderId and _count, are written
                    // directly and announced once by RaiseAllPropertiesChanged instead of going
                    // through each setter.
                    _price = currentOrder.totalPrice;
                    _totalGrossPrice = currentOrder.totalGrossPrice;
                    _totalReductionPrice = currentOrder.totalDiscount;
                    _orderId = currentOrder.id.ToString();
                    _count = (int)currentOrder.totalItems;
                    RaiseAllPropertiesChanged();
                });
            }
        }

        public override void OnViewStart()
        {
            base.OnViewStart();
            scannerManager = SmartResolver.GetInstance<IScannerManager>();
            InstructionsTitle = LanguageUtils.LocalizedString("giftCardInstructionsTitle");
            giftCardModelInspector = SmartResolver.GetInstance<IGiftCardValidationModelInspector>();
            updateView();
        }

        public override List<MenuComponent> getMenuComponents()
        {
            return orderExistsComponents;
        }

        public void didScanBarcode(object sender, BarcodeEntryParameters parameters)
        {
            // The processing title and HUD stay up until giftCardValidationCallback hides the HUD.
            InstructionsTitle = LanguageUtils.LocalizedString("giftCardProcessingTitle");
            HUD.Instance.Show(LanguageUtils.LocalizedString("processing") + "...");
            ExecuteValidateGiftCardActionHandler(parameters.barcode);
        }

        private void ExecuteValidateGiftCardActionHandler(SmartBarcode activationCode)
        {
            IAddScannedItemActionHandler addScannedItemActionHandler = SmartResolver.GetInstance<IAddScannedItemActionHandler>();
            // The item barcode comes from the inspector, and the scanned data is passed last as
            // the activation code, with a quantity of 1.
            addScannedItemActionHandler.Initialize(GetSmartOrder().id, giftCardModelInspector.barcode, new BarcodeEntryMethod(), 1, null, null, activationCode.Data);
            ExecuteActionHandlerAsync(addScannedItemActionHandler, false, giftCardValidationCallback);
        }

        private void giftCardValidationCallback(ActionHandlerOutcome outcome)
        {
            HUD.Instance.Hide();

            // On Success the basket is recalculated before navigating. GiftCardActivationOffline
            // shows warning 701 with navigateBackToCart as the alert's callback. Any other outcome
            // keeps the user here, resumes the scanner and restores the instructions title.
            if (outcome == ActionHandlerOutcome.Success)
            {
                // Must be set before navigateBackToCart so the offline path removes the matching
                // error entry; on the offline-activation path it stays false and the entry is
                // kept.
                actionHandlerSuccess = true;
                executeBasketCalculationActionHandler();
                navigateBackToCart();
            }
            else if (outcome == ActionHandlerOutcome.GiftCardActivationOffline)
            {
                SmartPopup.Instance.Alert(new SmartException(701, ExceptionLevel.Warning), null, navigateBackToCart);
            }
            else
            {
                scannerManager.Resume();
                InstructionsTitle = LanguageUtils.LocalizedString("giftCardInstructionsTitle");
            }
        }

        public void navigateBackToCart()
        {
            if (giftCardModelInspector.offlineItem)
            {
                navigateAsOfflineItem();
            }else
            {
                giftCardModelInspector.Clear();
                SmartNavigator.Instance.Navigate<MainViewModel>();
            }

        }
        private void navigateAsOfflineItem()
        {
            IOnlineItemErrorsModelInspector onlineModelInspector = SmartResolver.GetInstance<IOnlineItemErrorsModelInspector>();
            
            if (actionHandlerSuccess)
            {
                // Only the first entry with a matching barcode is removed; the loop breaks right
                // after Remove, so enumeration never continues over the changed list.
                foreach (OnlineItemErrorDto itemError in onlineModelInspector.container.onlineItemErrorDtos)
                {
                    if (itemError.barcode == giftCardModelInspector.barcode)
                    {
                        onlineModelInspector.container.onlineItemErrorDtos.Remove(itemError);
                        break;
                    }
                }
                
            }
            giftCardModelInspector.Clear();
            SmartNavigator.Instance.Navigate<OnlineItemErrorsViewModel>();
        }
    }
}
