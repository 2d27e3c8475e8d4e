// Stand-in for the SmartFox 2X client API (Sfs2X): typed data containers SFSObject/SFSArray with plain JSON.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Sfs2X.Entities.Data
{
    public enum SFSDataType
    {
        NULL, BOOL, BYTE, SHORT, INT, LONG, FLOAT, DOUBLE, UTF_STRING, BOOL_ARRAY, BYTE_ARRAY, SHORT_ARRAY,
        INT_ARRAY, LONG_ARRAY, FLOAT_ARRAY, DOUBLE_ARRAY, UTF_STRING_ARRAY, SFS_ARRAY, SFS_OBJECT, CLASS, TEXT
    }

    public class SFSDataWrapper
    {
        public SFSDataWrapper(int type, object data) { Type = type; Data = data; }
        public SFSDataWrapper(SFSDataType type, object data) : this((int)type, data) { }
        public int Type { get; }
        public object Data { get; }
    }

    public interface ISFSObject
    {
        bool ContainsKey(string key);
        bool IsNull(string key);
        void RemoveElement(string key);
        string[] GetKeys();
        int Size();
        string ToJson();
        SFSDataWrapper GetData(string key);
        void Put(string key, SFSDataWrapper val);
        bool GetBool(string key);
        byte GetByte(string key);
        short GetShort(string key);
        int GetInt(string key);
        long GetLong(string key);
        float GetFloat(string key);
        double GetDouble(string key);
        string GetUtfString(string key);
        int[] GetIntArray(string key);
        string[] GetUtfStringArray(string key);
        ISFSObject GetSFSObject(string key);
        ISFSArray GetSFSArray(string key);
        void PutBool(string key, bool val);
        void PutInt(string key, int val);
        void PutLong(string key, long val);
        void PutFloat(string key, float val);
        void PutDouble(string key, double val);
        void PutUtfString(string key, string val);
        void PutIntArray(string key, int[] val);
        void PutUtfStringArray(string key, string[] val);
        void PutSFSObject(string key, ISFSObject val);
        void PutSFSArray(string key, ISFSArray val);
    }

    public interface ISFSArray
    {
        int Count { get; }
        int Size();
        bool Contains(object obj);
        SFSDataWrapper GetData(int index);
        void RemoveElementAt(int index);
        string ToJson();
        void AddInt(int val);
        void AddFloat(float val);
        void AddUtfString(string val);
        void AddSFSObject(ISFSObject val);
        int GetInt(int index);
        float GetFloat(int index);
        string GetUtfString(int index);
        ISFSObject GetSFSObject(int index);
    }

    public class SFSObject : ISFSObject
    {
        internal readonly Dictionary<string, SFSDataWrapper> data = new Dictionary<string, SFSDataWrapper>();

        public static SFSObject NewInstance() { return new SFSObject(); }
        public static SFSObject NewFromJsonData(string json) { return (SFSObject)SFSConvert.FromJson(json).Data; }

        SFSDataWrapper W(string key) { data.TryGetValue(key, out var w); return w; }
        public bool ContainsKey(string key) { return data.ContainsKey(key); }
        public bool IsNull(string key) { return W(key)?.Data == null; }
        public void RemoveElement(string key) { data.Remove(key); }
        public string[] GetKeys() { return data.Keys.ToArray(); }
        public int Size() { return data.Count; }
        public string ToJson() { return SFSConvert.ToToken(this).ToString(Formatting.None); }
        public SFSDataWrapper GetData(string key) { return W(key); }
        public void Put(string key, SFSDataWrapper val) { data[key] = val; }

        public bool GetBool(string key) { return SFSConvert.Bool(W(key)); }
        public byte GetByte(string key) { return SFSConvert.Num<byte>(W(key)); }
        public short GetShort(string key) { return SFSConvert.Num<short>(W(key)); }
        public int GetInt(string key) { return SFSConvert.Num<int>(W(key)); }
        public long GetLong(string key) { return SFSConvert.Num<long>(W(key)); }
        public float GetFloat(string key) { return SFSConvert.Num<float>(W(key)); }
        public double GetDouble(string key) { return SFSConvert.Num<double>(W(key)); }
        public string GetUtfString(string key) { return SFSConvert.Ref<string>(W(key)); }
        public int[] GetIntArray(string key) { return SFSConvert.IntArray(W(key)); }
        public string[] GetUtfStringArray(string key) { return SFSConvert.StringArray(W(key)); }
        public ISFSObject GetSFSObject(string key) { return SFSConvert.Ref<ISFSObject>(W(key)); }
        public ISFSArray GetSFSArray(string key) { return SFSConvert.ToSFSArray(W(key)); }

        public void PutBool(string key, bool val) { data[key] = SFSConvert.Wrap(val); }
        public void PutInt(string key, int val) { data[key] = SFSConvert.Wrap(val); }
        public void PutLong(string key, long val) { data[key] = SFSConvert.Wrap(val); }
        public void PutFloat(string key, float val) { data[key] = SFSConvert.Wrap(val); }
        public void PutDouble(string key, double val) { data[key] = SFSConvert.Wrap(val); }
        public void PutUtfString(string key, string val) { data[key] = SFSConvert.Wrap(val); }
        public void PutIntArray(string key, int[] val) { data[key] = SFSConvert.Wrap(val); }
        public void PutUtfStringArray(string key, string[] val) { data[key] = SFSConvert.Wrap(val); }
        public void PutSFSObject(string key, ISFSObject val) { data[key] = SFSConvert.Wrap(val); }
        public void PutSFSArray(string key, ISFSArray val) { data[key] = SFSConvert.Wrap(val); }
    }

    public class SFSArray : ISFSArray
    {
        internal readonly List<SFSDataWrapper> items = new List<SFSDataWrapper>();

        public static SFSArray NewInstance() { return new SFSArray(); }

        SFSDataWrapper W(int index) { return items[index]; }
        public int Count { get { return items.Count; } }
        public int Size() { return items.Count; }
        public bool Contains(object obj) { return items.Any(w => Equals(w.Data, obj)); }
        public SFSDataWrapper GetData(int index) { return W(index); }
        public void RemoveElementAt(int index) { items.RemoveAt(index); }
        public string ToJson() { return SFSConvert.ToToken(this).ToString(Formatting.None); }

        public void AddInt(int val) { items.Add(SFSConvert.Wrap(val)); }
        public void AddFloat(float val) { items.Add(SFSConvert.Wrap(val)); }
        public void AddUtfString(string val) { items.Add(SFSConvert.Wrap(val)); }
        public void AddSFSObject(ISFSObject val) { items.Add(SFSConvert.Wrap(val)); }
        public int GetInt(int index) { return SFSConvert.Num<int>(W(index)); }
        public float GetFloat(int index) { return SFSConvert.Num<float>(W(index)); }
        public string GetUtfString(int index) { return SFSConvert.Ref<string>(W(index)); }
        public ISFSObject GetSFSObject(int index) { return SFSConvert.Ref<ISFSObject>(W(index)); }
    }

    /// <summary>Type tagging, lenient typed reads (JSON loses exact types) and plain JSON.</summary>
    internal static class SFSConvert
    {
        internal static SFSDataWrapper Wrap(object v)
        {
            SFSDataType t = v switch
            {
                null => SFSDataType.NULL, bool => SFSDataType.BOOL, byte => SFSDataType.BYTE, short => SFSDataType.SHORT,
                int => SFSDataType.INT, long => SFSDataType.LONG, float => SFSDataType.FLOAT, double => SFSDataType.DOUBLE,
                string => SFSDataType.UTF_STRING, bool[] => SFSDataType.BOOL_ARRAY, byte[] => SFSDataType.BYTE_ARRAY,
                short[] => SFSDataType.SHORT_ARRAY, int[] => SFSDataType.INT_ARRAY, long[] => SFSDataType.LONG_ARRAY,
                float[] => SFSDataType.FLOAT_ARRAY, double[] => SFSDataType.DOUBLE_ARRAY, string[] => SFSDataType.UTF_STRING_ARRAY,
                ISFSArray => SFSDataType.SFS_ARRAY, ISFSObject => SFSDataType.SFS_OBJECT, _ => SFSDataType.CLASS
            };
            return new SFSDataWrapper(t, v);
        }

        static bool IsNumber(object o)
        {
            return o is int || o is long || o is short || o is byte || o is float || o is double;
        }

        static InvalidCastException Mismatch(SFSDataWrapper w, Type t)
        {
            return new InvalidCastException("SFS data of type " + (SFSDataType)w.Type + " read as " + t.Name);
        }

        /// <summary>
        /// A missing key or a null value reads as 0 here, and a stored number of another type is
        /// converted to the asked one (a double 2.7 read with GetInt gives 3, since
        /// Convert.ChangeType rounds), unlike SmartFox, whose typed getters cast the stored value
        /// and so throw when it is absent or of another numeric type.
        /// </summary>
        internal static T Num<T>(SFSDataWrapper w)
        {
            if (w?.Data == null) return default(T);
            if (w.Data is T t) return t;
            if (!IsNumber(w.Data)) throw Mismatch(w, typeof(T));
            return (T)Convert.ChangeType(w.Data, typeof(T), CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// A missing or null value reads as false here, where SmartFox's cast of the stored value
        /// would throw.
        /// </summary>
        internal static bool Bool(SFSDataWrapper w)
        {
            if (w?.Data == null) return false;
            if (w.Data is bool b) return b;
            throw Mismatch(w, typeof(bool));
        }

        internal static T Ref<T>(SFSDataWrapper w) where T : class
        {
            if (w?.Data == null) return null;
            return w.Data as T ?? throw Mismatch(w, typeof(T));
        }

        static IEnumerable<object> Items(SFSDataWrapper w)
        {
            if (w.Data is SFSArray a) return a.items.Select(x => x.Data);
            if (w.Data is Array arr) return arr.Cast<object>();
            throw Mismatch(w, typeof(Array));
        }

        internal static int[] IntArray(SFSDataWrapper w)
        {
            if (w?.Data == null) return null;
            if (w.Data is int[] a) return a;
            return Items(w).Select(x => Num<int>(Wrap(x))).ToArray();
        }

        internal static string[] StringArray(SFSDataWrapper w)
        {
            if (w?.Data == null) return null;
            if (w.Data is string[] a) return a;
            return Items(w).Select(x => Ref<string>(Wrap(x))).ToArray();
        }

        internal static ISFSArray ToSFSArray(SFSDataWrapper w)
        {
            if (w?.Data == null) return null;
            if (w.Data is ISFSArray a) return a;
            var r = new SFSArray();
            r.items.AddRange(Items(w).Select(Wrap));
            return r;
        }

        /// <summary>Deep copy, so a request recorded at send time does not change with the caller's object.</summary>
        internal static object Copy(object d)
        {
            switch (d)
            {
                case SFSObject o:
                    var c = new SFSObject();
                    foreach (var kv in o.data) c.data[kv.Key] = new SFSDataWrapper(kv.Value.Type, Copy(kv.Value.Data));
                    return c;
                case SFSArray a:
                    var ca = new SFSArray();
                    ca.items.AddRange(a.items.Select(x => new SFSDataWrapper(x.Type, Copy(x.Data))));
                    return ca;
                case Array arr: return arr.Clone();
                default: return d;
            }
        }

        internal static JToken ToToken(object d)
        {
            switch (d)
            {
                case null: return JValue.CreateNull();
                case SFSObject o:
                    var jo = new JObject();
                    foreach (var kv in o.data) jo[kv.Key] = ToToken(kv.Value.Data);
                    return jo;
                case SFSArray a: return new JArray(a.items.Select(x => ToToken(x.Data)));
                case string s: return new JValue(s);
                case Array arr: return new JArray(arr.Cast<object>().Select(ToToken));
                default: return new JValue(d);
            }
        }

        internal static SFSDataWrapper FromJson(string json)
        {
            using (var reader = new JsonTextReader(new StringReader(json)) { DateParseHandling = DateParseHandling.None })
            {
                JToken t = JToken.ReadFrom(reader);
                if (t.Type != JTokenType.Object) throw new ArgumentException("JSON data is not an object: " + json);
                return FromToken(t);
            }
        }

        static SFSDataWrapper FromToken(JToken t)
        {
            switch (t.Type)
            {
                case JTokenType.Object:
                    var o = new SFSObject();
                    foreach (var p in ((JObject)t).Properties()) o.data[p.Name] = FromToken(p.Value);
                    return Wrap(o);
                case JTokenType.Array:
                    var items = ((JArray)t).ToList();
                    if (items.Count > 0 && items.All(x => x.Type == JTokenType.Integer && ((JValue)x).Value is long))
                    {
                        long[] longs = items.Select(x => (long)x).ToArray();
                        return longs.All(l => l >= int.MinValue && l <= int.MaxValue) ? Wrap(longs.Select(l => (int)l).ToArray()) : Wrap(longs);
                    }
                    if (items.Count > 0 && items.All(x => x.Type == JTokenType.String)) return Wrap(items.Select(x => (string)x).ToArray());
                    var a = new SFSArray();
                    a.items.AddRange(items.Select(FromToken));
                    return Wrap(a);
                case JTokenType.Integer:
                    object v = ((JValue)t).Value;
                    if (!(v is long n)) return Wrap((double)t);
                    return n >= int.MinValue && n <= int.MaxValue ? Wrap((int)n) : Wrap(n);
                case JTokenType.Float: return Wrap((double)t);
                case JTokenType.Boolean: return Wrap((bool)t);
                case JTokenType.Null:
                case JTokenType.Undefined: return Wrap(null);
                default: return Wrap((string)t);
            }
        }
    }
}
