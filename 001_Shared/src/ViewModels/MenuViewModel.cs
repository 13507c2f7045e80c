using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MvvmCross.ViewModels;
using Shared.MivaLin.Menu;

namespace Shared
{
    /// <summary>
    /// Base of the view models of the screens with the top bar: its item count, its menu, and the
    /// running of action handlers.
    /// </summary>
    public abstract class MenuViewModel : MvxNotifyPropertyChanged
    {
        protected int _count;
        protected string _orderId;

        // No menu entry is defined yet, so these lists are empty.
        protected List<MenuComponent> orderExistsComponents = new List<MenuComponent>();
        protected List<MenuComponent> backFromOfflineComponents = new List<MenuComponent>();

        public virtual int Count
        {
            get => _count;
            set
            {
                _count = value;
                RaisePropertyChanged(() => Count);
            }
        }

        public virtual void OnViewCreate()
        {
        }

        public virtual void OnViewStart()
        {
        }

        public abstract List<MenuComponent> getMenuComponents();

        /// <summary>
        /// The app user is active while an order is current.
        /// </summary>
        protected bool CheckAppUserIsActive(string viewModelName)
        {
            return GetSmartOrder() != null;
        }

        protected SmartOrder GetSmartOrder()
        {
            return SmartResolver.GetInstance<ITransactionLifecycleManager>().GetSmartOrder();
        }

        /// <summary>
        /// Runs the handler, with the HUD showing meanwhile when asked, then calls back with the
        /// outcome on the main thread.
        /// </summary>
        protected async Task ExecuteActionHandlerAsync(IActionHandler actionHandler, bool showHud, Action<ActionHandlerOutcome> callback)
        {
            if (showHud)
            {
                HUD.Instance?.Show(LanguageUtils.LocalizedString("processing") + "...");
            }
            ActionHandlerOutcome outcome = await actionHandler.ExecuteAsync();
            if (showHud)
            {
                HUD.Instance?.Hide();
            }
            InvokeOnMainThread(() => callback?.Invoke(outcome));
        }

        protected void executeBasketCalculationActionHandler()
        {
            IBasketCalculationActionHandler actionHandler = SmartResolver.GetInstance<IBasketCalculationActionHandler>();
            actionHandler.initialize(GetSmartOrder().id);
            ExecuteActionHandlerAsync(actionHandler, false, null);
        }
    }
}
