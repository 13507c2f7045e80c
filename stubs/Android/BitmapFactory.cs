// Stand-in for Xamarin.Android (the Android host can't be had here): the members the app calls.
namespace Android.Graphics
{
    public static class BitmapFactory
    {
        /// <summary>
        /// Reads a PNG's size from its header; anything else gives null, as undecodable data does.
        /// </summary>
        public static Bitmap DecodeByteArray(byte[] data, int offset, int length)
        {
            byte[] signature = { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A };
            if (data == null || length < 24)
            {
                return null;
            }
            for (int i = 0; i < signature.Length; i++)
            {
                if (data[offset + i] != signature[i])
                {
                    return null;
                }
            }
            return new Bitmap(BigEndian(data, offset + 16), BigEndian(data, offset + 20));
        }

        private static int BigEndian(byte[] data, int at)
        {
            return (data[at] << 24) | (data[at + 1] << 16) | (data[at + 2] << 8) | data[at + 3];
        }
    }
}
