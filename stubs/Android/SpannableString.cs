// Stand-in for Xamarin.Android (the Android host can't be had here): the members the app calls.
using System.Collections.Generic;

namespace Android.Text
{
    public class SpannableString
    {
        private readonly string text;
        public List<object> Spans { get; } = new List<object>();

        public SpannableString(string text)
        {
            this.text = text;
        }

        public int Length()
        {
            return text.Length;
        }

        public void SetSpan(object what, int start, int end, int flags)
        {
            Spans.Add(what);
        }

        public override string ToString()
        {
            return text;
        }
    }
}
