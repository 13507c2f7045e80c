/*
 * Writes primitives, strings, enums and nested objects through a BinaryWriter with no member
 * names, so the deserializer must read in the same order. Each object writes its own members by
 * calling back into this serializer, with the flags passed down unchanged.
 */
using System;
using System.IO;

namespace Shared
{
    /// <summary>
    /// Writes to a stream in the order BinaryDeserializer reads; nulls are marked by a leading flag
    /// and a null array by the count -1.
    /// </summary>
    public class BinarySerializer : ISerializer
    {
        private readonly BinaryWriter writer;

        public BinarySerializer(Stream stream)
        {
            writer = new BinaryWriter(stream);
        }

        public void WriteString(string value)
        {
            writer.Write(value != null);
            if (value != null)
            {
                // BinaryWriter prefixes the string with its length, so the reader knows where it
                // ends.
                writer.Write(value);
            }
        }

        public void WriteBoolean(bool value)
        {
            writer.Write(value);
        }

        public void WriteInt(int value)
        {
            writer.Write(value);
        }

        public void WriteEnum<T>(T value) where T : Enum
        {
            // Stores the enum's numeric value, for example Pound as 1.
            writer.Write(Convert.ToInt32(value));
        }

        public void WriteSerializable(ISerializable item, int flags)
        {
            writer.Write(item != null);
            item?.Serialize(this, flags);
        }

        public void WriteSerializableArray(ISerializable[] items, int flags)
        {
            // An empty array writes 0 and a null one -1; each item then carries its own null flag.
            writer.Write(items?.Length ?? -1);
            foreach (ISerializable item in items ?? new ISerializable[0])
            {
                WriteSerializable(item, flags);
            }
        }
    }
}
