// Stand-in for MvvmCross (not served here): the members the app calls.
using System.ComponentModel;
using Android.App;
using Android.OS;
using MvvmCross.Binding.BindingContext;

namespace MvvmCross.Platforms.Android.Views
{
    /// <summary>
    /// An activity that owns its view model, created when the activity is created, and is the
    /// binding context of its views.
    /// </summary>
    public class MvxActivity<TViewModel> : Activity, IMvxBindingContextOwner<TViewModel> where TViewModel : class, INotifyPropertyChanged, new()
    {
        public TViewModel ViewModel { get; private set; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            ViewModel = new TViewModel();
            base.OnCreate(savedInstanceState);
        }
    }
}
