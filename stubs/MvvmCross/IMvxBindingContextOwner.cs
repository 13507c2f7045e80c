// Stand-in for MvvmCross (not served here): the members the app calls.
using System.ComponentModel;

namespace MvvmCross.Binding.BindingContext
{
    /// <summary>
    /// An owner of bindings whose source is its view model.
    /// </summary>
    public interface IMvxBindingContextOwner<TViewModel> where TViewModel : INotifyPropertyChanged
    {
        TViewModel ViewModel { get; }
    }
}
