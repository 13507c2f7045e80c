// Stand-in for Xamarin.Android (the Android host can't be had here): the members the app calls.
using System;
using System.Linq;

namespace Android.Net
{
    public class Uri
    {
        private readonly string text;

        private Uri(string text)
        {
            this.text = text;
        }

        public static Uri Parse(string uriString)
        {
            return new Uri(uriString);
        }

        private string EncodedQuery
        {
            get
            {
                int start = text.IndexOf('?');
                if (start < 0)
                {
                    return null;
                }
                int end = text.IndexOf('#', start);
                return end < 0 ? text.Substring(start + 1) : text.Substring(start + 1, end - start - 1);
            }
        }

        /// <summary>The decoded query, as Android gives it.</summary>
        public string Query => EncodedQuery == null ? null : System.Uri.UnescapeDataString(EncodedQuery);

        /// <summary>
        /// A null key gives null here; Android throws for a null key and for an opaque URI.
        /// </summary>
        public string GetQueryParameter(string key)
        {
            string pair = EncodedQuery?.Split('&').FirstOrDefault(p => System.Uri.UnescapeDataString(p.Split('=')[0]) == key);
            return pair == null ? null : System.Uri.UnescapeDataString(pair.Substring(Math.Min(pair.Length, key.Length + 1)).Replace('+', ' '));
        }

        public override string ToString()
        {
            return text;
        }
    }
}
