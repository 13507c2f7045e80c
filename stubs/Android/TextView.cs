// Stand-in for Xamarin.Android (the Android host can't be had here): the members the app calls.
using Android.Content;
using Android.Graphics;
using Android.Text;
using Android.Views;

namespace Android.Widget
{
    public class TextView : View
    {
        public enum BufferType
        {
            Normal,
            Spannable
        }

        public string Text { get; set; }
        public Color TextColor { get; private set; }
        public Typeface Typeface { get; private set; }
        public TypefaceStyle TypefaceStyle { get; private set; }

        public TextView(Context context) : base(context)
        {
        }

        public void SetText(SpannableString text, BufferType type)
        {
            // Spans and the buffer type are dropped here; Android keeps the spannable text with
            // its spans.
            Text = text.ToString();
        }

        public void SetTextColor(Color color)
        {
            TextColor = color;
        }

        public void SetTypeface(Typeface typeface, TypefaceStyle style)
        {
            Typeface = typeface;
            TypefaceStyle = style;
        }

        protected override string Content()
        {
            return "\"" + Text + "\"";
        }
    }
}
