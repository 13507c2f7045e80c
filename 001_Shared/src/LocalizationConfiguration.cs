/*
 * Holds the weight unit and the supported currency code, and serializes them as an enum followed
 * by a string.
 */
namespace Shared
{
    public class LocalizationConfiguration : ISerializable, IDeserializable<LocalizationConfiguration>
    {
        public UnitOfMeasure weightUOM { get; set; }

        /// <summary>
        /// A public field rather than a property, but serialized like the other member.
        /// </summary>
        public string supportedCurrency;

        public LocalizationConfiguration()
        {

        }

        public LocalizationConfiguration(UnitOfMeasure weightUOM, string supportedCurrency)
        {
            this.weightUOM = weightUOM;
            this.supportedCurrency = supportedCurrency;
        }

        public void Serialize(ISerializer serializer, int flags)
        {
            // The order must match Deserialize: weight unit first, then currency.
            serializer.WriteEnum(weightUOM);
            serializer.WriteString(supportedCurrency);
        }
        public void Deserialize(IDeserializer deserializer)
        {
            weightUOM = deserializer.ReadEnum<UnitOfMeasure>();
            supportedCurrency = deserializer.ReadString();
        }
    }
}
