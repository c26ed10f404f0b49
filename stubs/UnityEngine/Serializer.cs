// Stand-in for Unity's serializer as the scripts feel it: the field defaults a new component gets
// (strings "", arrays and lists empty, [Serializable] structs and classes filled in turn) and the
// deep copy that Object.Instantiate makes, with references into the copied hierarchy remapped.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    internal static class Serializer
    {
        /// <summary>
        /// Nested serializable fields stop being filled or copied after eight levels here, while
        /// Unity's own serializer limit is ten levels.
        /// </summary>
        private const int MaxDepth = 8;
        private static readonly Dictionary<Type, FieldInfo[]> fieldCache = new Dictionary<Type, FieldInfo[]>();

        /// <summary>Fields Unity would serialize: public or [SerializeField], instance, not readonly, of a serializable type.</summary>
        internal static FieldInfo[] Fields(Type type)
        {
            if (fieldCache.TryGetValue(type, out FieldInfo[] cached)) return cached;
            List<FieldInfo> list = new List<FieldInfo>();
            for (Type t = type; t != null && t != typeof(object); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.IsInitOnly || f.IsDefined(typeof(NonSerializedAttribute), false)) continue;
                    if (!f.IsPublic && !f.IsDefined(typeof(SerializeField), false)) continue;
                    if (CanSerialize(f.FieldType)) list.Add(f);
                }
            }
            FieldInfo[] result = list.ToArray();
            fieldCache[type] = result;
            return result;
        }

        private static bool CanSerialize(Type t)
        {
            if (t.IsArray) return t.GetArrayRank() == 1 && CanSerializeElement(t.GetElementType());
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return CanSerializeElement(t.GetGenericArguments()[0]);
            return CanSerializeElement(t);
        }

        private static bool CanSerializeElement(Type t)
        {
            if (t.IsPrimitive || t.IsEnum || t == typeof(string)) return true;
            if (typeof(Object).IsAssignableFrom(t)) return true;
            return IsSerializableCompound(t);
        }

        /// <summary>A struct or class of the scripts (or engine) marked [Serializable].</summary>
        private static bool IsSerializableCompound(Type t)
        {
            return t.IsDefined(typeof(SerializableAttribute), false)
                && !t.IsAbstract && !t.IsGenericType && !t.IsArray
                && !typeof(Delegate).IsAssignableFrom(t)
                && t.Namespace != "System" && !(t.Namespace ?? "").StartsWith("System.");
        }

        internal static void ApplyDefaults(object target)
        {
            ApplyDefaults(target, 0);
        }

        private static void ApplyDefaults(object target, int depth)
        {
            foreach (FieldInfo f in Fields(target.GetType()))
            {
                object value = f.GetValue(target);
                object filled = Defaulted(f.FieldType, value, depth);
                if (!ReferenceEquals(filled, value) || f.FieldType.IsValueType) f.SetValue(target, filled);
            }
        }

        private static object Defaulted(Type t, object value, int depth)
        {
            if (t == typeof(string)) return value ?? "";
            if (t.IsArray) return value ?? Array.CreateInstance(t.GetElementType(), 0);
            if (t.IsGenericType) return value ?? Activator.CreateInstance(t);
            if (t.IsPrimitive || t.IsEnum || typeof(Object).IsAssignableFrom(t) || depth >= MaxDepth) return value;
            if (value == null) value = Activator.CreateInstance(t, true);
            ApplyDefaults(value, depth + 1);
            return value;
        }

        // ---- Instantiate ----

        internal static T Clone<T>(T original) where T : Object
        {
            if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject source = original as GameObject ?? (original as Component)?.gameObject;
            if (source == null)
            {
                Object copy = original.ShallowCopy();
                copy.name = original.name + "(Clone)";
                return (T)copy;
            }

            Dictionary<object, object> map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            List<(Component from, Component to)> pairs = new List<(Component, Component)>();
            GameObject root = CopyHierarchy(source, null, map, pairs);
            root.name = source.name + "(Clone)";
            foreach ((Component from, Component to) in pairs)
            {
                foreach (FieldInfo f in Fields(from.GetType()))
                    f.SetValue(to, CopyValue(f.GetValue(from), map, 0));
                ApplyDefaults(to);
            }
            return (T)map[original];
        }

        private static GameObject CopyHierarchy(GameObject source, Transform parent, Dictionary<object, object> map,
                                                List<(Component, Component)> pairs)
        {
            GameObject g = new GameObject(source.name) { layer = source.layer };
            g.active = source.active;
            RectTransform from = (RectTransform)source.transform;
            RectTransform to = (RectTransform)g.transform;
            to.localPosition = from.localPosition;
            to.localScale = from.localScale;
            to.sizeDelta = from.sizeDelta;
            to.Attach(parent);
            map[source] = g;
            map[from] = to;

            foreach (Component c in source.components)
            {
                if (c is Transform) continue;
                Component copy = (Component)Activator.CreateInstance(c.GetType(), true);
                copy.go = g;
                g.components.Add(copy);
                map[c] = copy;
                pairs.Add((c, copy));
                // The copies are only registered, so their Awake runs at the start of the next
                // frame, whereas Unity's Instantiate calls Awake on active copies before it
                // returns.
                EngineLoop.Register(copy);
            }
            foreach (Transform child in from.children.ToArray())
                CopyHierarchy(child.go, to, map, pairs);
            return g;
        }

        private static object CopyValue(object value, Dictionary<object, object> map, int depth)
        {
            if (value == null || value is string) return value;
            if (value is Object o) return map.TryGetValue(o, out object mapped) ? mapped : o;
            Type t = value.GetType();
            if (t.IsPrimitive || t.IsEnum || depth >= MaxDepth) return value;
            if (value is Array array)
            {
                Array copy = Array.CreateInstance(t.GetElementType(), array.Length);
                for (int i = 0; i < array.Length; i++) copy.SetValue(CopyValue(array.GetValue(i), map, depth + 1), i);
                return copy;
            }
            if (value is IList list)
            {
                IList copy = (IList)Activator.CreateInstance(t);
                foreach (object item in list) copy.Add(CopyValue(item, map, depth + 1));
                return copy;
            }
            // A serializable struct (already a boxed copy) or class: copy field by field.
            object target = t.IsValueType ? value : Activator.CreateInstance(t, true);
            foreach (FieldInfo f in Fields(t))
                f.SetValue(target, CopyValue(f.GetValue(value), map, depth + 1));
            return target;
        }
    }
}
