/*
 * Converts a Language to and from a JSON object with code, name and localName string members.
 * Reading parses the whole value into a JsonElement, pulls each member by name and passes the
 * three to the constructor; writing emits the same three members, so a written value reads back
 * the same.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Shared.MivaLin.Contracts.Converters
{
    /// <summary>
    /// Reads a Language through its constructor, since its setters are private.
    /// </summary>
    public class LanguageJsonConverter : JsonConverter<Language>
    {
        public override Language Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            JsonElement element = JsonElement.ParseValue(ref reader);
            return new Language(Text(element, "code"), Text(element, "name"), Text(element, "localName"));
        }

        public override void Write(Utf8JsonWriter writer, Language value, JsonSerializerOptions options)
        {
            writer.WriteStartObject();
            writer.WriteString("code", value.code);
            writer.WriteString("name", value.name);
            writer.WriteString("localName", value.localName);
            writer.WriteEndObject();
        }

        private static string Text(JsonElement element, string name)
        {
            // A missing member gives null.
            return element.TryGetProperty(name, out JsonElement value) ? value.GetString() : null;
        }
    }
}
