/*
 * Holds a currency's code, symbol and name, and writes or reads them as three strings in that
 * order.
 */
namespace Shared
{
    /* ISO 4217 currency code */
    public class Currency : ISerializable, IDeserializable<Currency>
    {
        public string code { get; private set; }
        public string symbol { get; private set; }
        public string name { get; private set; }

        /// <summary>
        /// Empty instance for Deserialize to fill.
        /// </summary>
        public Currency()
        {

        }

        public Currency(string code, string symbol, string name)
        {
            this.code = code;
            this.symbol = symbol;
            this.name = name;
        }

        /// <summary>
        /// The write order must match Deserialize exactly, because the fields are read back by
        /// position with no names.
        /// </summary>
        public void Serialize(ISerializer serializer, int flags)
        {
            serializer.WriteString(code);
            serializer.WriteString(symbol);
            serializer.WriteString(name);
        }

        public void Deserialize(IDeserializer deserializer)
        {
            code = deserializer.ReadString();
            symbol = deserializer.ReadString();
            name = deserializer.ReadString();
        }
    }
}
