using Android.Content;
using Android.Widget;

namespace com.mivalin.android.core.sdk
{
    /// <summary>
    /// A text view for titles and instructions whose text scales to its width on the device.
    /// </summary>
    public class SmartScalableTextView : TextView
    {
        public SmartScalableTextView(Context context) : base(context)
        {
        }
    }
}
