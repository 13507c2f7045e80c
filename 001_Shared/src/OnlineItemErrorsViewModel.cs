/*
 * Drives the list of item errors held in the online item errors inspector's container. Selecting
 * an entry dispatches on its runtime type. A linked-item error opens a popup whose choice is added
 * to the order and marks the error handled. An online error hands its barcode to the gift card
 * screen, flagged as offline so that screen returns here. Removing an entry resets DoneWithItems
 * and refreshes, and the done button leads to the main screen only when DoneWithItems is true.
 */
using com.mivalin.devices.api;
using Shared.MivaLin.Model;
using Shared.MivaLin.Menu;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Shared
{
    public class OnlineItemErrorsViewModel : MenuViewModel
    {
        public IOnlineItemErrorsModelInspector onlineModelInspector { get; private set; }

        public override void OnViewCreate()
        {
            base.OnViewCreate();
            // Resolved on create, so the item handlers assume OnViewCreate has already run.
            this.onlineModelInspector = SmartResolver.GetInstance<IOnlineItemErrorsModelInspector>();
        }

        public void handleItem(object sender, ItemErrorDto itemError)
        {
            // Plain ItemErrorDto instances and null fall to the default case and are ignored.
            switch (itemError)
            {
                case LinkedItemErrorDto linkedItemError:
                    handleLinkedItem(linkedItemError);
                    break;
                case OnlineItemErrorDto onlineItemError:
                    handleOnlineItem(onlineItemError);
                    break;
                default:
                    break;
            }
        }
        public void removeItem(object sender, ItemErrorDto itemError)
        {
            switch (itemError)
            {
                case LinkedItemErrorDto linkedItemError:
                    // Remove compares by barcode through ItemErrorDto.Equals, so the first entry
                    // with the same barcode is the one removed.
                    onlineModelInspector.container.linkedItemErrorDtos.Remove(linkedItemError);
                    break;
                case OnlineItemErrorDto onlineItemError:
                    onlineModelInspector.container.onlineItemErrorDtos.Remove(onlineItemError);
                    break;
                default:
                    break;
            }
            onlineModelInspector.DoneWithItems = false;
            onlineModelInspector.refresh();
        }

        private void handleLinkedItem(LinkedItemErrorDto linkedItemError)
        {
            ILinkedItemModelInspector modelInspector = SmartResolver.GetInstance<ILinkedItemModelInspector>();
            // The keys are built as "Title_118" and "Description_118".
            modelInspector.Title  = LanguageUtils.LocalizedString("Title_" + 118.ToString());
            modelInspector.Subtitle  = LanguageUtils.LocalizedString("Description_" + 118.ToString());
            modelInspector.Items  = linkedItemError.linkedItems;
            SmartPopup.Instance.ShowLinkedItemPopup((index) =>
            {
                // Out-of-range indices are ignored, and nothing is added for them.
                if (index >= 0 && index < linkedItemError.linkedItems.Count)
                {
                    SmartBarcode barcode = new SmartBarcode(linkedItemError.linkedItems[index].barcode, com.mivalin.devices.api.BarcodeType.Code128);
                    BarcodeEntryMethod barcodeEntryMethod = new BarcodeEntryMethod(BarcodeEntryAction.SELECTED, BarcodeEntryReason.ORDER);
                    executeAddItemActionHandler(barcode, barcodeEntryMethod, (outcome) => {
                        // Any outcome other than Success marks the error unhandled again.
                        linkedItemError.handled = outcome == ActionHandlerOutcome.Success;
                        onlineModelInspector.refresh();
                    });
                }
            },null,() =>
            {
                modelInspector.clear();
            });
        }

        private void handleOnlineItem(OnlineItemErrorDto onlineItemError)
        {
            IGiftCardValidationModelInspector modelInspector = SmartResolver.GetInstance<IGiftCardValidationModelInspector>();
            modelInspector.barcode = onlineItemError.barcode;
            // The offline flag makes GiftCardValidationViewModel return to this list and remove
            // the entry after a successful activation.
            modelInspector.offlineItem = true;

            SmartNavigator.Instance.Navigate<GiftCardValidationViewModel>();
        }

        public void doneButtonClicked()
        {
            // Does nothing until DoneWithItems is true, or when the inspector was never resolved.
            if (onlineModelInspector != null && onlineModelInspector.DoneWithItems)
            {
                SmartNavigator.Instance.Navigate<MainViewModel>();
            }
        }

        private void executeAddItemActionHandler(SmartBarcode barcode, BarcodeEntryMethod entryMethod, Action<ActionHandlerOutcome> callback)
        {
            IAddScannedItemActionHandler actionHandler = SmartResolver.GetInstance<IAddScannedItemActionHandler>();
            // Adds one unit of the selected barcode to the current order.
            actionHandler.Initialize(GetSmartOrder().id, barcode.Data, entryMethod, 1, (outcome) =>
            {
                callback?.Invoke(outcome);
            });
            ExecuteActionHandlerAsync(actionHandler, true, (outcome) => { callback?.Invoke(outcome); });
        }

        public override List<MenuComponent> getMenuComponents()
        {
            return backFromOfflineComponents;
        }
    }
}
