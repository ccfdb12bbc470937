// Stand-in for Unity's engine: GameObject.
using System;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal List<Component> comps = new List<Component>();
        internal bool self = true, asset;
        internal SceneData rootScene;
        Transform tr;

        /// <summary>
        /// Any string can be set as the tag here, while Unity throws when the tag is not defined in
        /// its tag list.
        /// </summary>
        public string tag { get; set; } = "Untagged";
        /// <summary>
        /// Any int is kept as the layer here, while Unity accepts only 0 to 31 and reports an error
        /// otherwise.
        /// </summary>
        public int layer { get; set; }
        public Transform transform => tr;
        public GameObject gameObject => this;

        public GameObject() : this("New Game Object") { }
        public GameObject(string name, params Type[] components)
        {
            this.name = name;
            Engine.NewObject(this);
            tr = new Transform();
            Engine.Attach(this, tr);
            foreach (Type t in components) AddComponent(t);
        }

        public Scene scene => new Scene(asset ? null : tr.root.gameObject.rootScene);
        public bool activeSelf => self;
        public bool activeInHierarchy
        {
            get { for (Transform t = tr; t != null; t = t.parentT) if (!t.go.self) return false; return true; }
        }
        public void SetActive(bool value)
        {
            if (self == value) return;
            self = value;
            Engine.SyncTree(this);
        }
        public bool CompareTag(string t) => tag == t;

        public Component AddComponent(Type t)
        {
            if (typeof(Transform).IsAssignableFrom(t))
            {
                if (t.IsInstanceOfType(tr)) return tr;
                Transform n = (Transform)Activator.CreateInstance(t, true);
                n.CopyFrom(tr);
                tr.dead = true;
                comps[0] = tr = n;
                n.go = this;
                return n;
            }
            Component c = (Component)Activator.CreateInstance(t, true);
            Engine.Attach(this, c);
            return c;
        }
        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component GetComponent(Type t) { foreach (Component c in comps) if (t.IsInstanceOfType(c)) return c; return null; }
        public T GetComponent<T>() { foreach (Component c in comps) if (c is T r) return r; return default; }
        public Component GetComponent(string type) { foreach (Component c in comps) if (c.GetType().Name == type) return c; return null; }
        public T[] GetComponents<T>() { var r = new List<T>(); foreach (Component c in comps) if (c is T t) r.Add(t); return r.ToArray(); }
        public Component[] GetComponents(Type type) => comps.FindAll(c => type.IsInstanceOfType(c)).ToArray();

        public T GetComponentInChildren<T>(bool includeInactive = false) { T[] a = GetComponentsInChildren<T>(includeInactive); return a.Length > 0 ? a[0] : default; }
        public T[] GetComponentsInChildren<T>(bool includeInactive = false)
        {
            var r = new List<T>();
            Collect(tr, r, includeInactive);
            return r.ToArray();
        }
        static void Collect<T>(Transform t, List<T> r, bool inactive)
        {
            if (!inactive && !t.go.activeInHierarchy) return;
            foreach (Component c in t.go.comps) if (c is T x) r.Add(x);
            foreach (Transform k in t.kids) Collect(k, r, inactive);
        }
        public T GetComponentInParent<T>()
        {
            for (Transform t = tr; t != null; t = t.parentT)
                if (t.go.activeInHierarchy) { T c = t.go.GetComponent<T>(); if (c != null) return c; }
            return default;
        }

        public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
        {
            bool any = false;
            foreach (Component c in comps.ToArray()) if (!c.dead) any |= Engine.Send(c, methodName, value);
            if (!any && options == SendMessageOptions.RequireReceiver) Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }
        public void SendMessage(string methodName, SendMessageOptions options) => SendMessage(methodName, null, options);

        public static GameObject Find(string name)
        {
            bool rooted = name.StartsWith("/");
            if (rooted) name = name.Substring(1);
            int slash = name.IndexOf('/');
            string first = slash < 0 ? name : name.Substring(0, slash);
            foreach (GameObject go in Engine.Live())
            {
                if (go.name != first || !go.activeInHierarchy || (rooted && go.tr.parentT != null)) continue;
                if (slash < 0) return go;
                Transform t = go.tr.Find(name.Substring(slash + 1));
                if (t != null && t.go.activeInHierarchy) return t.go;
            }
            return null;
        }
        public static GameObject FindWithTag(string tag) => FindGameObjectWithTag(tag);
        public static GameObject FindGameObjectWithTag(string tag) { GameObject[] a = FindGameObjectsWithTag(tag); return a.Length > 0 ? a[0] : null; }
        /// <summary>
        /// A tag that no live, active object carries gives an empty array here, while Unity throws
        /// for a tag not defined in its tag list.
        /// </summary>
        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            var r = new List<GameObject>();
            foreach (GameObject go in Engine.Live()) if (go.tag == tag && go.activeInHierarchy) r.Add(go);
            return r.ToArray();
        }
    }
}
