using Android.App;
using com.mivalin.android.core;
using com.mivalin.ext.prilalix.core;

namespace com.mivalin.android.prilalix
{
    /// <summary>
    /// The app: sets up the flavor, the core and the Android services before the first screen.
    /// </summary>
    public class PrilalixApplication : Application
    {
        public override void OnCreate()
        {
            base.OnCreate();
            new PrilalixCoreEarlySetup().Initialize();
            new PrilalixBaseSetup().Initialize();
            new AndroidCoreSetup().Initialize();
        }
    }
}
