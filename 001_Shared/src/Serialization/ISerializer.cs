/*
 * Writing side of the format; each Write has a matching Read in IDeserializer.
 */
using System;

namespace Shared
{
    public interface ISerializer
    {
        void WriteString(string value);
        void WriteBoolean(bool value);
        void WriteInt(int value);
        void WriteEnum<T>(T value) where T : Enum;
        void WriteSerializable(ISerializable item, int flags);
        void WriteSerializableArray(ISerializable[] items, int flags);
    }
}
