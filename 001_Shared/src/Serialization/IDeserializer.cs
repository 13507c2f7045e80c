/*
 * Reading side of the format; calls must match ISerializer's writes in kind and order.
 */
using System;

namespace Shared
{
    public interface IDeserializer
    {
        string ReadString();
        bool ReadBoolean();
        int ReadInt();
        T ReadEnum<T>() where T : Enum;
        T ReadDeserializable<T>() where T : IDeserializable<T>, new();
        T[] ReadDeserializableArray<T>() where T : IDeserializable<T>, new();
    }
}
