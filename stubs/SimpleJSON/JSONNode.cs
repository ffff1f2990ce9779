// Stand-in for SimpleJSON, which no registry serves: the nodes that the program reads, handed on to System.Text.Json.
// A missing key or index gives a node that == null, whose Value is "" and Count 0.
using System.Globalization;
using System.Linq;
using System.Text.Json;

namespace SimpleJSON
{
    public static class JSON
    {
        public static JSONNode Parse(string pText)
        {
            return new JSONNode(JsonDocument.Parse(pText).RootElement);
        }
    }

    public class JSONNode
    {
        private readonly JsonElement mElement;

        internal JSONNode(JsonElement pElement)
        {
            mElement = pElement;
        }

        /// <summary>
        /// The indexer is read-only here, whereas SimpleJSON's string and int indexers can also set
        /// a child node.
        /// </summary>
        public JSONNode this[string pKey]
        {
            get { return new JSONNode(mElement.ValueKind == JsonValueKind.Object && pKey != null && mElement.TryGetProperty(pKey, out JsonElement lChild) ? lChild : default); }
        }

        public JSONNode this[int pIndex]
        {
            get { return new JSONNode(mElement.ValueKind == JsonValueKind.Array && pIndex >= 0 && pIndex < Count ? mElement[pIndex] : default); }
        }

        public int Count
        {
            get
            {
                switch (mElement.ValueKind)
                {
                    case JsonValueKind.Array: return mElement.GetArrayLength();
                    case JsonValueKind.Object: return mElement.EnumerateObject().Count();
                    default: return 0;
                }
            }
        }

        public string Value
        {
            get
            {
                switch (mElement.ValueKind)
                {
                    case JsonValueKind.String: return mElement.GetString();
                    case JsonValueKind.Number: return mElement.GetRawText();
                    case JsonValueKind.True: return "true";
                    case JsonValueKind.False: return "false";
                    // A JSON null gives "" here, while SimpleJSON's null node gives the text
                    // "null".
                    default: return "";
                }
            }
        }

        public float AsFloat
        {
            get { return float.TryParse(Value, NumberStyles.Float, CultureInfo.InvariantCulture, out float lValue) ? lValue : 0f; }
        }

        public int AsInt
        {
            get { return (int)AsFloat; }
        }

        public bool AsBool
        {
            get { return bool.TryParse(Value, out bool lValue) ? lValue : !string.IsNullOrEmpty(Value); }
        }

        public static implicit operator string(JSONNode pNode)
        {
            return ReferenceEquals(pNode, null) ? null : pNode.Value;
        }

        // Un noeud absent ou nul est égal à null, comme dans SimpleJSON
        public static bool operator ==(JSONNode pNode, object pOther)
        {
            if (pOther == null)
            {
                return ReferenceEquals(pNode, null) || pNode.mElement.ValueKind == JsonValueKind.Undefined || pNode.mElement.ValueKind == JsonValueKind.Null;
            }
            return ReferenceEquals(pNode, pOther);
        }

        public static bool operator !=(JSONNode pNode, object pOther)
        {
            return !(pNode == pOther);
        }

        public override bool Equals(object pOther)
        {
            return this == pOther;
        }

        public override int GetHashCode()
        {
            return mElement.GetHashCode();
        }
    }
}
