// Stand-in for Unity's JsonUtility (engine stand-in, not Unity's code), handing on to
// System.Text.Json. As in Unity: public and [SerializeField] fields, no properties; enums as
// numbers; nested [Serializable] classes, arrays and List<T>.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace UnityEngine
{
    public static class JsonUtility
    {
        public static string ToJson(object obj, bool prettyPrint = false)
        {
            if (obj == null) return "";
            return ToNode(obj).ToJsonString(new JsonSerializerOptions { WriteIndented = prettyPrint });
        }

        public static T FromJson<T>(string json)
        {
            if (string.IsNullOrEmpty(json)) return default(T);
            return (T)Read(json, typeof(T), null);
        }

        public static void FromJsonOverwrite(string json, object objectToOverwrite)
        {
            if (string.IsNullOrEmpty(json)) return;
            Read(json, objectToOverwrite.GetType(), objectToOverwrite);
        }

        static object Read(string json, Type t, object existing)
        {
            try
            {
                return FromNode(JsonNode.Parse(json), t, existing);
            }
            catch (Exception e) when (e is JsonException || e is InvalidOperationException || e is FormatException)
            {
                throw new ArgumentException("JSON parse error: " + e.Message);
            }
        }

        static JsonNode ToNode(object v)
        {
            if (v == null) return null;
            Type t = v.GetType();
            if (v is string s) return JsonValue.Create(s);
            if (v is bool b) return JsonValue.Create(b);
            if (t.IsEnum) return JsonValue.Create(Convert.ToInt64(v));
            if (t.IsPrimitive) return JsonNode.Parse(Convert.ToString(v, CultureInfo.InvariantCulture));
            // A list or array passed straight to ToJson becomes a JSON array here. Unity's ToJson
            // does not write a top-level array.
            if (v is IList list)
            {
                var arr = new JsonArray();
                foreach (var item in list) arr.Add(ToNode(item));
                return arr;
            }
            // Any other type is written field by field here, even a nested class without
            // [Serializable]. Unity leaves out nested fields whose class lacks that attribute.
            var obj = new JsonObject();
            foreach (var f in Object.SerializedFields(t)) obj[f.Name] = ToNode(f.GetValue(v));
            return obj;
        }

        static object FromNode(JsonNode node, Type t, object existing)
        {
            if (node == null) return t.IsValueType ? Activator.CreateInstance(t) : null;
            if (t == typeof(string)) return node.GetValueKind() == JsonValueKind.String ? node.GetValue<string>() : node.ToJsonString();
            if (t == typeof(bool)) return node.GetValue<bool>();
            if (t.IsEnum) return Enum.ToObject(t, node.GetValue<long>());
            if (t == typeof(float) || t == typeof(double)) return Convert.ChangeType(node.GetValue<double>(), t, CultureInfo.InvariantCulture);
            // Whole numbers go through decimal, which keeps all 64 bits.
            if (t.IsPrimitive) return Convert.ChangeType(node.GetValue<decimal>(), t, CultureInfo.InvariantCulture);
            if (t.IsArray || (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)))
            {
                Type et = t.IsArray ? t.GetElementType() : t.GetGenericArguments()[0];
                var items = new List<object>();
                foreach (var item in node.AsArray()) items.Add(FromNode(item, et, null));
                if (t.IsArray)
                {
                    var arr = Array.CreateInstance(et, items.Count);
                    for (int i = 0; i < items.Count; i++) arr.SetValue(items[i], i);
                    return arr;
                }
                var list = (IList)Activator.CreateInstance(t);
                foreach (var item in items) list.Add(item);
                return list;
            }
            object target = existing ?? Create(t);
            JsonObject obj = node.AsObject();
            foreach (var f in Object.SerializedFields(t))
            {
                if (obj.TryGetPropertyValue(f.Name, out var child)) f.SetValue(target, FromNode(child, f.FieldType, f.GetValue(target)));
            }
            return target;
        }

        static object Create(Type t)
        {
            if (t.IsValueType) return Activator.CreateInstance(t);
            var ctor = t.GetConstructor(Type.EmptyTypes);
            return ctor != null ? ctor.Invoke(null) : RuntimeHelpers.GetUninitializedObject(t);
        }
    }
}
