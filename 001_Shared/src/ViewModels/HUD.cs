namespace Shared
{
    /// <summary>
    /// The progress overlay; the platform registers its implementation.
    /// </summary>
    public abstract class HUD
    {
        public static HUD Instance => SmartResolver.GetInstance<HUD>();

        public abstract void Show(string text);

        public abstract void Hide();
    }
}
