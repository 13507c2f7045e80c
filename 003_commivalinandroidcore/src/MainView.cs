using Android.App;
using Android.OS;
using Android.Widget;
using com.mivalin.android.core.sdk;
using MvvmCross.Binding.BindingContext;
using Shared;

namespace com.mivalin.android.core
{
    /// <summary>
    /// The cart, and the screen the app starts on; a deep link that opened the app is resolved here.
    /// </summary>
    [Activity(Label = "MainView", MainLauncher = true, ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class MainView : MenuableActivity<MainViewModel>
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            this.setNavBar();
            SmartResolver.GetInstance<IDynamicLinkResolver>().parseDynamicLink(Intent);
        }

        protected override void LoadView()
        {
            base.LoadView();
            this.CreateBinding(FindViewById<TextView>(Resource.Id.tvCartCounter)).For(v => v.Text).To(vm => vm.Count).Apply();
        }

        protected override int getContentView()
        {
            return Resource.Layout.main_view;
        }
    }
}
