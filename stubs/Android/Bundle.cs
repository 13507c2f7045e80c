// Stand-in for Xamarin.Android (the Android host can't be had here): the members the app calls.
using System.Collections.Generic;

namespace Android.OS
{
    public class Bundle
    {
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public void PutString(string key, string value)
        {
            values[key] = value;
        }

        public void PutByteArray(string key, byte[] value)
        {
            values[key] = value;
        }

        public byte[] GetByteArray(string key)
        {
            return Get(key) as byte[];
        }

        public bool ContainsKey(string key)
        {
            return values.ContainsKey(key);
        }

        public ICollection<string> KeySet()
        {
            return values.Keys;
        }

        public object Get(string key)
        {
            return values.TryGetValue(key, out object value) ? value : null;
        }
    }
}
