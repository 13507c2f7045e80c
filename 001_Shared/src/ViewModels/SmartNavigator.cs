namespace Shared
{
    /// <summary>
    /// Opens the screen of a view model; the platform registers its implementation.
    /// </summary>
    public abstract class SmartNavigator
    {
        public static SmartNavigator Instance => SmartResolver.GetInstance<SmartNavigator>();

        public abstract void Navigate<TViewModel>() where TViewModel : MenuViewModel;
    }
}
