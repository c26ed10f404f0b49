// Stand-in for the SimpleJSON library's JSONNode as src/CommunicationManager.cs uses it (Parse,
// this[string], this[int], Count, ToString); parsing is System.Text.Json's.
using System.IO;
using System.Linq;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;

namespace SimpleJSON
{
    public class JSONNode
    {
        private static readonly JSONNode Missing = new JSONNode(default(JsonElement), false);

        private readonly JsonElement element;
        private readonly bool exists;

        private JSONNode(JsonElement element, bool exists)
        {
            this.element = element;
            this.exists = exists;
        }

        /// <summary>Throws System.Text.Json.JsonException on text that is not JSON.</summary>
        public static JSONNode Parse(string aJSON)
        {
            using (JsonDocument doc = JsonDocument.Parse(aJSON))
                return new JSONNode(doc.RootElement.Clone(), true);
        }

        /// <summary>An object's member; a missing key (or a node that is no object) gives an empty node, Count 0.</summary>
        public JSONNode this[string aKey]
        {
            get
            {
                if (exists && element.ValueKind == JsonValueKind.Object && element.TryGetProperty(aKey, out JsonElement v))
                    return new JSONNode(v, true);
                return Missing;
            }
        }

        /// <summary>An array's element, or an object's member by position; out of range gives an empty node.</summary>
        public JSONNode this[int aIndex]
        {
            get
            {
                if (exists && aIndex >= 0 && element.ValueKind == JsonValueKind.Array && aIndex < element.GetArrayLength())
                    return new JSONNode(element[aIndex], true);
                if (exists && aIndex >= 0 && element.ValueKind == JsonValueKind.Object && aIndex < Count)
                    return new JSONNode(element.EnumerateObject().ElementAt(aIndex).Value, true);
                return Missing;
            }
        }

        /// <summary>Elements of an array, members of an object, 0 for anything else.</summary>
        public int Count
        {
            get
            {
                if (!exists) return 0;
                if (element.ValueKind == JsonValueKind.Array) return element.GetArrayLength();
                if (element.ValueKind == JsonValueKind.Object) return element.EnumerateObject().Count();
                return 0;
            }
        }

        /// <summary>
        /// JSON text in which every primitive is written as a JSON string, as the old SimpleJSON
        /// did: 5 becomes "5", true becomes "true", and null becomes the string "null". A missing
        /// node gives "" (empty text).
        /// </summary>
        public override string ToString()
        {
            if (!exists) return "";
            using (MemoryStream stream = new MemoryStream())
            {
                JsonWriterOptions options = new JsonWriterOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };
                using (Utf8JsonWriter writer = new Utf8JsonWriter(stream, options))
                    Write(writer, element);
                return Encoding.UTF8.GetString(stream.ToArray());
            }
        }

        private static void Write(Utf8JsonWriter writer, JsonElement e)
        {
            switch (e.ValueKind)
            {
                case JsonValueKind.Object:
                    writer.WriteStartObject();
                    foreach (JsonProperty p in e.EnumerateObject())
                    {
                        writer.WritePropertyName(p.Name);
                        Write(writer, p.Value);
                    }
                    writer.WriteEndObject();
                    break;
                case JsonValueKind.Array:
                    writer.WriteStartArray();
                    foreach (JsonElement item in e.EnumerateArray()) Write(writer, item);
                    writer.WriteEndArray();
                    break;
                case JsonValueKind.String:
                    writer.WriteStringValue(e.GetString());
                    break;
                default:
                    // number, true, false, null: their JSON text, as a string
                    writer.WriteStringValue(e.GetRawText());
                    break;
            }
        }
    }
}
