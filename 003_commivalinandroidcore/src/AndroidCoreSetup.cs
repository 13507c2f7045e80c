/*
 * Registers the Android side of the locator. This includes the HUD, popup and navigator that the
 * shared view models resolve by their abstract types, plus the scanner, barcode types, top bar and
 * dynamic link resolver.
 */
using com.mivalin.android.core.sdk;
using com.mivalin.devices.api;
using Shared;

namespace com.mivalin.android.core
{
    /// <summary>
    /// Registers the Android implementations of the core's services.
    /// </summary>
    public class AndroidCoreSetup
    {
        public void Initialize()
        {
            SmartResolver.RegisterSingleton<HUD>(new AndroidHUD());
            SmartResolver.RegisterSingleton<SmartPopup>(new AndroidSmartPopup());
            SmartResolver.RegisterSingleton<SmartNavigator>(new AndroidSmartNavigator());
            // One scanner object is registered under both interfaces, so code resolving either one
            // gets the same instance and state.
            AndroidScannerManager scannerManager = new AndroidScannerManager();
            SmartResolver.RegisterSingleton<IAndroidScannerManager>(scannerManager);
            SmartResolver.RegisterSingleton<IScannerManager>(scannerManager);
            SmartResolver.RegisterSingleton<IBarcodeTypes>(new BarcodeTypes());
            SmartResolver.RegisterSingleton<IMainActivityTopNavBar>(new MainActivityTopNavBar());
            SmartResolver.RegisterSingleton<IDynamicLinkResolver>(new FirebaseDynamicLinkResolver());
        }
    }
}
