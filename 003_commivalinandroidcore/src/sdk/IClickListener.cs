namespace com.mivalin.android.core.sdk
{
    /// <summary>
    /// A listener of clicks on a list's cells.
    /// </summary>
    public interface IClickListener
    {
    }
}
