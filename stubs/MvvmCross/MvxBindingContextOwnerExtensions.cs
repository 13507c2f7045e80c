// Stand-in for MvvmCross (not served here): the members the app calls.
using System.ComponentModel;

namespace MvvmCross.Binding.BindingContext
{
    public static class MvxBindingContextOwnerExtensions
    {
        public static MvxFluentBindingDescription<TTarget, TSource> CreateBinding<TTarget, TSource>(this IMvxBindingContextOwner<TSource> owner, TTarget target) where TSource : INotifyPropertyChanged
        {
            // The view model is fixed here; MvvmCross follows binding context changes.
            return new MvxFluentBindingDescription<TTarget, TSource>(target, owner.ViewModel);
        }

        public static MvxFluentBindingDescriptionSet<TOwner, TSource> CreateBindingSet<TOwner, TSource>(this TOwner owner) where TOwner : IMvxBindingContextOwner<TSource> where TSource : INotifyPropertyChanged
        {
            return new MvxFluentBindingDescriptionSet<TOwner, TSource>(owner.ViewModel);
        }
    }
}
