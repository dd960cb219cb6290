// Replacement for the SimpleJSON plugin: a small node tree; parsing and writing are handed to System.Text.Json.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;

namespace SimpleJSON
{
    public static class JSON
    {
        public static JSONNode Parse(string aJSON) { return JSONNode.Parse(aJSON); }
    }

    public class JSONNode
    {
        public virtual JSONNode this[int aIndex] { get { return null; } set { } }
        public virtual JSONNode this[string aKey] { get { return null; } set { } }
        public virtual string Value { get { return ""; } set { } }
        public virtual int Count { get { return 0; } }
        public virtual void Add(string aKey, JSONNode aItem) { }
        public virtual void Add(JSONNode aItem) { Add("", aItem); }
        public virtual JSONNode Remove(string aKey) { return null; }
        public virtual IEnumerable<JSONNode> Childs { get { yield break; } }
        public virtual IEnumerable<string> Keys { get { yield break; } }
        internal virtual void SetData(JSONData d) { }
        internal virtual void Write(Utf8JsonWriter w) { w.WriteNullValue(); }

        public virtual int AsInt
        {
            // Falls back to truncating a decimal text, so "3.7" gives 3, while SimpleJSON's AsInt
            // returns 0 for any text int.TryParse rejects.
            get { int v; if (int.TryParse(Value, NumberStyles.Integer, CultureInfo.InvariantCulture, out v)) return v; double d; return double.TryParse(Value, NumberStyles.Float, CultureInfo.InvariantCulture, out d) ? (int)d : 0; }
            set { SetData(new JSONData(value)); }
        }
        public virtual float AsFloat
        {
            get { float v; return float.TryParse(Value, NumberStyles.Float, CultureInfo.InvariantCulture, out v) ? v : 0f; }
            set { SetData(new JSONData(value)); }
        }
        public virtual bool AsBool
        {
            get { bool v; return bool.TryParse(Value, out v) ? v : !string.IsNullOrEmpty(Value); }
            set { SetData(new JSONData(value)); }
        }
        public virtual JSONArray AsArray { get { return this as JSONArray; } }

        public static implicit operator JSONNode(string s) { return new JSONData(s); }
        public static implicit operator string(JSONNode d) { return ReferenceEquals(d, null) || d is JSONLazyCreator ? null : d.Value; }
        public static bool operator ==(JSONNode a, object b)
        {
            if (b == null && a is JSONLazyCreator) return true;
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(JSONNode a, object b) { return !(a == b); }
        public override bool Equals(object obj) { return ReferenceEquals(this, obj); }
        public override int GetHashCode() { return base.GetHashCode(); }

        public override string ToString()
        {
            using (var ms = new MemoryStream())
            {
                using (var w = new Utf8JsonWriter(ms, new JsonWriterOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping })) Write(w);
                return Encoding.UTF8.GetString(ms.ToArray());
            }
        }

        public static JSONNode Parse(string aJSON)
        {
            if (string.IsNullOrWhiteSpace(aJSON)) return null;
            try
            {
                using (var doc = JsonDocument.Parse(aJSON, new JsonDocumentOptions { AllowTrailingCommas = true, CommentHandling = JsonCommentHandling.Skip }))
                    return From(doc.RootElement);
            }
            catch (JsonException e) { throw new Exception("JSON Parse: " + e.Message, e); }
        }
        static JSONNode From(JsonElement e)
        {
            switch (e.ValueKind)
            {
                case JsonValueKind.Object:
                    var c = new JSONClass();
                    foreach (var p in e.EnumerateObject()) c.Add(p.Name, From(p.Value));
                    return c;
                case JsonValueKind.Array:
                    var a = new JSONArray();
                    foreach (var x in e.EnumerateArray()) a.Add(From(x));
                    return a;
                case JsonValueKind.String: return new JSONData(e.GetString());
                case JsonValueKind.Number: return new JSONData(e.GetRawText(), JSONData.Kind.Number);
                case JsonValueKind.True: return new JSONData(true);
                case JsonValueKind.False: return new JSONData(false);
                default: return new JSONData("null", JSONData.Kind.Null);
            }
        }

        /// <summary>
        /// Writes the node as JSON text, and LoadFromFile reads JSON text, while SimpleJSON's
        /// SaveToFile and LoadFromFile use its own binary format, so the files do not carry over.
        /// </summary>
        public void SaveToFile(string aFileName)
        {
            var dir = Path.GetDirectoryName(aFileName);
            if (!string.IsNullOrEmpty(dir)) Directory.CreateDirectory(dir);
            File.WriteAllText(aFileName, ToString());
        }
        public static JSONNode LoadFromFile(string aFileName) { return Parse(File.ReadAllText(aFileName)); }
    }

    public class JSONArray : JSONNode
    {
        readonly List<JSONNode> list = new List<JSONNode>();
        public override JSONNode this[int aIndex]
        {
            get { return aIndex < 0 || aIndex >= list.Count ? new JSONLazyCreator(this) : list[aIndex]; }
            set { if (aIndex < 0 || aIndex >= list.Count) list.Add(value); else list[aIndex] = value; }
        }
        public override JSONNode this[string aKey] { get { return new JSONLazyCreator(this); } set { list.Add(value); } }
        public override int Count { get { return list.Count; } }
        public override void Add(string aKey, JSONNode aItem) { list.Add(aItem); }
        public JSONNode Remove(int aIndex) { if (aIndex < 0 || aIndex >= list.Count) return null; var n = list[aIndex]; list.RemoveAt(aIndex); return n; }
        public override IEnumerable<JSONNode> Childs { get { return list.ToArray(); } }
        internal override void Write(Utf8JsonWriter w) { w.WriteStartArray(); foreach (var n in list) Node(w, n); w.WriteEndArray(); }
        internal static void Node(Utf8JsonWriter w, JSONNode n) { if (ReferenceEquals(n, null)) w.WriteNullValue(); else n.Write(w); }
    }

    public class JSONClass : JSONNode
    {
        readonly Dictionary<string, JSONNode> dict = new Dictionary<string, JSONNode>();
        public override JSONNode this[string aKey]
        {
            get { JSONNode n; return dict.TryGetValue(aKey, out n) ? n : new JSONLazyCreator(this, aKey); }
            set { dict[aKey] = value; }
        }
        public override JSONNode this[int aIndex]
        {
            get { return aIndex < 0 || aIndex >= dict.Count ? null : dict.ElementAt(aIndex).Value; }
            set { if (aIndex >= 0 && aIndex < dict.Count) dict[dict.ElementAt(aIndex).Key] = value; }
        }
        public override int Count { get { return dict.Count; } }
        public override void Add(string aKey, JSONNode aItem) { dict[string.IsNullOrEmpty(aKey) ? Guid.NewGuid().ToString() : aKey] = aItem; }
        public override JSONNode Remove(string aKey) { JSONNode n; if (!dict.TryGetValue(aKey, out n)) return null; dict.Remove(aKey); return n; }
        public override IEnumerable<JSONNode> Childs { get { return dict.Values.ToArray(); } }
        public override IEnumerable<string> Keys { get { return dict.Keys.ToArray(); } }
        internal override void Write(Utf8JsonWriter w)
        {
            w.WriteStartObject();
            foreach (var kv in dict) { w.WritePropertyName(kv.Key); JSONArray.Node(w, kv.Value); }
            w.WriteEndObject();
        }
    }

    public class JSONData : JSONNode
    {
        public enum Kind { String, Number, Bool, Null }
        string data;
        Kind kind;
        public JSONData(string aData) { data = aData; kind = Kind.String; }
        internal JSONData(string aData, Kind k) { data = aData; kind = k; }
        public JSONData(int aData) : this(aData.ToString(CultureInfo.InvariantCulture), Kind.Number) { }
        public JSONData(float aData) : this(aData.ToString("R", CultureInfo.InvariantCulture), Kind.Number) { }
        public JSONData(bool aData) : this(aData ? "true" : "false", Kind.Bool) { }
        public override string Value { get { return data; } set { data = value; kind = Kind.String; } }
        internal override void SetData(JSONData d) { data = d.data; kind = d.kind; }
        internal override void Write(Utf8JsonWriter w)
        {
            double dv;
            // Numbers are written unquoted and booleans as true or false, while SimpleJSON's
            // JSONData writes each value as a quoted string, so 5 comes out as "5" there.
            if (kind == Kind.Number && double.TryParse(data, NumberStyles.Float, CultureInfo.InvariantCulture, out dv) && !double.IsNaN(dv) && !double.IsInfinity(dv)) w.WriteRawValue(data);
            else if (kind == Kind.Bool) w.WriteBooleanValue(data == "true");
            else if (kind == Kind.Null) w.WriteNullValue();
            else w.WriteStringValue(data ?? "");
        }
    }

    // Stands for a missing member; assigning to it adds it to its parent.
    internal class JSONLazyCreator : JSONNode
    {
        JSONNode node;
        readonly string key;
        public JSONLazyCreator(JSONNode aNode) { node = aNode; }
        public JSONLazyCreator(JSONNode aNode, string aKey) { node = aNode; key = aKey; }
        void Set(JSONNode val)
        {
            if (node == null) return;
            if (key == null) node.Add(val); else node.Add(key, val);
            node = null;
        }
        public override JSONNode this[int aIndex] { get { return new JSONLazyCreator(this); } set { var t = new JSONArray(); t.Add(value); Set(t); } }
        public override JSONNode this[string aKey] { get { return new JSONLazyCreator(this, aKey); } set { var t = new JSONClass(); t.Add(aKey, value); Set(t); } }
        public override void Add(JSONNode aItem) { var t = new JSONArray(); t.Add(aItem); Set(t); }
        public override void Add(string aKey, JSONNode aItem) { var t = new JSONClass(); t.Add(aKey, aItem); Set(t); }
        public override string Value { get { return ""; } set { Set(new JSONData(value)); } }
        internal override void SetData(JSONData d) { Set(d); }
        public override bool Equals(object obj) { return obj == null || ReferenceEquals(this, obj); }
        public override int GetHashCode() { return 0; }
        public override string ToString() { return ""; }
    }
}
