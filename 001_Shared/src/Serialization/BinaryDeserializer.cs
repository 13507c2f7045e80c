/*
 * Reads values back from a stream in exactly the order BinarySerializer wrote them, with no field
 * names or type tags, so one read out of order misreads every later value. Strings and objects
 * start with a presence flag, enums are stored as 32-bit integers and arrays as a count followed
 * by their items.
 */
using System;
using System.IO;

namespace Shared
{
    public class BinaryDeserializer : IDeserializer
    {
        private readonly BinaryReader reader;

        public BinaryDeserializer(Stream stream)
        {
            reader = new BinaryReader(stream);
        }

        public string ReadString()
        {
            return reader.ReadBoolean() ? reader.ReadString() : null;
        }

        public bool ReadBoolean()
        {
            return reader.ReadBoolean();
        }

        public int ReadInt()
        {
            return reader.ReadInt32();
        }

        public T ReadEnum<T>() where T : Enum
        {
            // Any integer is accepted, even one with no named enum member.
            return (T)Enum.ToObject(typeof(T), reader.ReadInt32());
        }

        public T ReadDeserializable<T>() where T : IDeserializable<T>, new()
        {
            if (!reader.ReadBoolean())
            {
                return default(T);
            }
            T item = new T();
            item.Deserialize(this);
            return item;
        }

        /// <summary>
        /// A null array was written as the count -1 and reads back empty.
        /// </summary>
        public T[] ReadDeserializableArray<T>() where T : IDeserializable<T>, new()
        {
            int count = reader.ReadInt32();
            T[] items = new T[Math.Max(count, 0)];
            for (int i = 0; i < items.Length; i++)
            {
                items[i] = ReadDeserializable<T>();
            }
            return items;
        }
    }
}
