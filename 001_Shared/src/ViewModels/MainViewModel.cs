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

        public override List<MenuComponent> getMenuComponents()
        {
            return orderExistsComponents;
        }
    }
}
