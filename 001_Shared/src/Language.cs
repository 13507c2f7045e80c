/*
 * Holds a language's code, name and local name, serialized as three strings in that order;
 * GetSupportedLanguageNames displays localName.
 */
namespace Shared
{
    /* ISO 639-1 language*/
    public class Language : ISerializable, IDeserializable<Language>
    {
        public string code { get; private set; }
        public string name { get; private set; }
        public string localName { get; private set; }

        /// <summary>
        /// Empty instance for Deserialize to fill.
        /// </summary>
        public Language()
        {

        }

        public Language(string code, string name, string localName)
        {
            this.code = code;
            this.name = name;
            this.localName = localName;
        }
        /// <summary>
        /// Must write in the same order that Deserialize reads.
        /// </summary>
        public void Serialize(ISerializer serializer, int flags)
        {
            serializer.WriteString(code);
            serializer.WriteString(name);
            serializer.WriteString(localName);
        }

        public void Deserialize(IDeserializer deserializer)
        {
            code = deserializer.ReadString();
            name = deserializer.ReadString();
            localName = deserializer.ReadString();
        }
    }
}
