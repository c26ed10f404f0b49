// Stand-in for Unity's small services (Debug, Application, Screen, PlayerPrefs, JsonUtility) and
// the inspector attributes the scripts carry. Log lines and opened URLs go to standard output.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Text.Json;

namespace UnityEngine
{
    public static class Debug
    {
        public static void Log(object message) { Console.Out.WriteLine(message == null ? "Null" : message.ToString()); }
    }

    public static class Application
    {
        /// <summary>The phone's dialer, browser or maps: the URL is written as "OpenURL: url".</summary>
        public static void OpenURL(string url) { Console.Out.WriteLine("OpenURL: " + url); }
    }

    public static class Screen
    {
        public static bool fullScreen { get; set; } = true;
    }

    /// <summary>Kept in memory; EngineLoop.Reset empties it.</summary>
    public static class PlayerPrefs
    {
        private static readonly Dictionary<string, string> values = new Dictionary<string, string>();

        public static string GetString(string key, string defaultValue)
        {
            return values.TryGetValue(key, out string v) ? v : defaultValue;
        }

        public static void SetString(string key, string value) { values[key] = value; }

        internal static void Reset() { values.Clear(); }
    }

    public static class JsonUtility
    {
        /// <summary>
        /// Fills the public (and [SerializeField]) fields of a new T from the JSON object's members
        /// of exactly the same name; members without a field are ignored, fields without a member
        /// keep their default. The root type needs no [Serializable]. Strings go into string fields
        /// as they are (a number or bool member gives its JSON text); numeric fields take a number
        /// or a numeric string.
        /// </summary>
        public static T FromJson<T>(string json)
        {
            if (string.IsNullOrEmpty(json)) return default(T);
            using (JsonDocument doc = JsonDocument.Parse(json))
            {
                if (doc.RootElement.ValueKind != JsonValueKind.Object)
                    throw new ArgumentException("JSON must represent an object type.");
                return (T)ReadObject(doc.RootElement, typeof(T));
            }
        }

        private static object ReadObject(JsonElement e, Type type)
        {
            object target = Activator.CreateInstance(type, true);
            foreach (FieldInfo f in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
            {
                if (f.IsInitOnly || f.IsDefined(typeof(NonSerializedAttribute), false)) continue;
                if (!f.IsPublic && !f.IsDefined(typeof(SerializeField), false)) continue;
                if (e.TryGetProperty(f.Name, out JsonElement member)) f.SetValue(target, ReadValue(member, f.FieldType));
            }
            return target;
        }

        private static object ReadValue(JsonElement v, Type t)
        {
            if (v.ValueKind == JsonValueKind.Null || typeof(Object).IsAssignableFrom(t))
                return t.IsValueType ? Activator.CreateInstance(t) : null;
            if (t == typeof(string)) return v.ValueKind == JsonValueKind.String ? v.GetString() : v.GetRawText();
            string text = v.ValueKind == JsonValueKind.String ? v.GetString() : v.GetRawText();
            if (t == typeof(bool)) return bool.Parse(text);
            if (t.IsEnum) return Enum.ToObject(t, long.Parse(text, CultureInfo.InvariantCulture));
            if (t.IsPrimitive)
            {
                decimal number = decimal.Parse(text, NumberStyles.Float, CultureInfo.InvariantCulture);
                return Convert.ChangeType(number, t, CultureInfo.InvariantCulture);
            }
            if (t.IsArray)
            {
                Type elem = t.GetElementType();
                Array array = Array.CreateInstance(elem, v.GetArrayLength());
                int i = 0;
                foreach (JsonElement item in v.EnumerateArray()) array.SetValue(ReadValue(item, elem), i++);
                return array;
            }
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
            {
                IList list = (IList)Activator.CreateInstance(t);
                foreach (JsonElement item in v.EnumerateArray()) list.Add(ReadValue(item, t.GetGenericArguments()[0]));
                return list;
            }
            return ReadObject(v, t);
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute { }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class HideInInspector : Attribute { }

    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public sealed class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header) { }
    }

    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public sealed class SpaceAttribute : Attribute
    {
        public SpaceAttribute(float height) { }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class DisallowMultipleComponent : Attribute { }
}
