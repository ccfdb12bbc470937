// Stand-in for Unity's engine: Resources, answered from what the host registered (blank placeholders for unregistered art).
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Resources
    {
        public static Object Load(string path) => Engine.LoadResource(path, typeof(Object));
        public static Object Load(string path, Type systemTypeInstance) => Engine.LoadResource(path, systemTypeInstance);
        public static T Load<T>(string path) where T : Object => Engine.LoadResource(path, typeof(T)) as T;
        public static T[] LoadAll<T>(string path) where T : Object => Engine.LoadAllResources(path, typeof(T)).Cast<T>().ToArray();
        public static Object[] LoadAll(string path) => Engine.LoadAllResources(path, typeof(Object)).ToArray();
        public static Object[] LoadAll(string path, Type systemTypeInstance) => Engine.LoadAllResources(path, systemTypeInstance).ToArray();
    }

    public static partial class Engine
    {
        static readonly Dictionary<string, Action<GameObject>> prefabBuilders = new Dictionary<string, Action<GameObject>>(StringComparer.OrdinalIgnoreCase);
        static readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>(StringComparer.OrdinalIgnoreCase);
        static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>(StringComparer.OrdinalIgnoreCase);
        static readonly Dictionary<(string, Type), Object> placeholders = new Dictionary<(string, Type), Object>();

        public static void RegisterPrefab(string path, Action<GameObject> build) { prefabBuilders[path] = build; prefabs.Remove(path); }
        public static void RegisterAsset(string path, Object asset) { assets[path] = asset; }

        static GameObject Prefab(string path)
        {
            if (prefabs.TryGetValue(path, out GameObject p)) return p;
            if (!prefabBuilders.TryGetValue(path, out Action<GameObject> build)) return null;
            assetDepth++;
            try
            {
                p = new GameObject(path.Substring(path.LastIndexOf('/') + 1));
                prefabs[path] = p;
                build(p);
            }
            catch (Exception e) { Debug.LogException(e); }
            finally { assetDepth--; }
            return p;
        }

        static Object AsType(Object o, Type t)
        {
            if (o == null || t.IsInstanceOfType(o)) return o;
            return o is GameObject g && typeof(Component).IsAssignableFrom(t) ? g.GetComponent(t) : null;
        }

        internal static Object LoadResource(string path, Type t)
        {
            if (assets.TryGetValue(path, out Object a) && AsType(a, t) != null) return AsType(a, t);
            Object r = AsType(Prefab(path), t);
            // A path that matches nothing, asked for as a concrete non-component asset type such
            // as Sprite, gives a blank object named after the path's last segment. The same object
            // comes back on each call, where Unity's Resources.Load gives null. Prefabs,
            // components, plain Object and abstract types still give null.
            if (r != null || t == typeof(Object) || t == typeof(GameObject) || typeof(Component).IsAssignableFrom(t) || t.IsAbstract) return r;
            if (!placeholders.TryGetValue((path.ToLowerInvariant(), t), out r))
            {
                r = (Object)Activator.CreateInstance(t, true);
                r.name = path.Substring(path.LastIndexOf('/') + 1);
                placeholders[(path.ToLowerInvariant(), t)] = r;
            }
            return r;
        }

        internal static IEnumerable<Object> LoadAllResources(string folder, Type t)
        {
            string pre = folder.TrimEnd('/') + "/";
            bool Under(string p) => folder.Length == 0 || p.StartsWith(pre, StringComparison.OrdinalIgnoreCase) || string.Equals(p, folder, StringComparison.OrdinalIgnoreCase);
            var paths = prefabBuilders.Keys.Concat(assets.Keys).Where(Under).Distinct(StringComparer.OrdinalIgnoreCase).OrderBy(p => p, StringComparer.Ordinal);
            foreach (string p in paths.ToList())
            {
                Object o = assets.TryGetValue(p, out Object a) ? AsType(a, t) : null;
                if (o == null) o = AsType(Prefab(p), t);
                if (o != null) yield return o;
            }
        }
    }
}
