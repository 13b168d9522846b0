using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace JsoNET
{
    /// <summary>
    /// One JSON object of a document, read through Newtonsoft.Json: its members in file order.
    /// </summary>
    public class Json
    {
        /// <summary>
        /// Reads a document holding one object or an array of objects.
        /// </summary>
        public static Json[] Parse(string text)
        {
            JToken token = JToken.Parse(text);
            IEnumerable<JToken> objects = token.Type == JTokenType.Array ? (IEnumerable<JToken>)token.Children() : new JToken[] { token };
            return objects.OfType<JObject>().Select(o => new Json { Nodes = o.Properties().Select(p => new JsonNode(p)).ToArray() }).ToArray();
        }

        public JsonNode[] Nodes { get; private set; }
    }

    /// <summary>
    /// One member of an object: its key and its value.
    /// </summary>
    public class JsonNode
    {
        private readonly JProperty property;

        internal JsonNode(JProperty property)
        {
            this.property = property;
            Key = new JsonKey(property.Name);
        }

        public JsonKey Key { get; private set; }

        public string GetString()
        {
            return (string)property.Value;
        }
    }

    public class JsonKey
    {
        internal JsonKey(string text)
        {
            Text = text;
        }

        public string Text { get; private set; }
    }
}
