using System.Collections.Generic;
using Shared.MivaLin.Menu;

namespace Shared
{
    /// <summary>
    /// The cart; when its view is created it loads the app configuration.
    /// </summary>
    public class MainViewModel : MenuViewModel
    {
        public override void OnViewCreate()
        {
            base.OnViewCreate();
            IMobileConfigurationActionHandler actionHandler = SmartResolver.GetInstance<IMobileConfigurationActionHandler>();
            actionHandler.initialize();
            ExecuteActionHandlerAsync(actionHandler, true, null);
        }

        /// <summary>
        /// The cart's counter shows the current order's items.
        /// </summary>
        public override void OnViewStart()
        {
            base.OnViewStart();
            SmartOrder order = GetSmartOrder();
            Count = order == null ? 0 : (int)order.totalItems;
        }

        public override List<MenuComponent> getMenuComponents()
        {
            return orderExistsComponents;
        }
    }
}
