// Stand-in for Unity's engine: scenes and SceneManager (scenes are built by builders the host registers).
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.SceneManagement
{
    internal class SceneData
    {
        public string name;
        public bool loaded = true;
        public SceneData(string name) { this.name = name; }
    }

    public struct Scene
    {
        internal SceneData d;
        internal Scene(SceneData d) { this.d = d; }
        public string name => d?.name;
        public bool isLoaded => d != null && d.loaded;
        public bool IsValid() => d != null;
        public GameObject[] GetRootGameObjects()
        {
            SceneData s = d;
            return Engine.Live().Where(g => g.transform.parent == null && g.rootScene == s).ToArray();
        }
        public static bool operator ==(Scene a, Scene b) => a.d == b.d;
        public static bool operator !=(Scene a, Scene b) => a.d != b.d;
        public override bool Equals(object o) => o is Scene s && s.d == d;
        public override int GetHashCode() => d == null ? 0 : d.GetHashCode();
    }

    public static class SceneManager
    {
        public static Scene GetActiveScene() => new Scene(Engine.activeScene);
        public static void LoadScene(string sceneName) => Engine.LoadScene(sceneName);
        public static AsyncOperation LoadSceneAsync(string sceneName) => Engine.LoadSceneAsync(sceneName);
    }
}

namespace UnityEngine
{
    using UnityEngine.SceneManagement;

    public static partial class Engine
    {
        static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
        internal static SceneData activeScene = new SceneData(""), ddolScene = new SceneData("DontDestroyOnLoad");
        static string pendingLoad;
        static readonly List<AsyncOperation> asyncOps = new List<AsyncOperation>();

        public static void RegisterScene(string name, Action build)
        {
            builders[name] = build;
        }

        // Outside a frame (host start, tests) the load happens at once; inside a frame or a scene switch, at the frame's end as Unity does.
        internal static void LoadScene(string name)
        {
            if (inFrame || switching) pendingLoad = name;
            else SwitchScene(name);
        }
        static bool switching;

        internal static AsyncOperation LoadSceneAsync(string name)
        {
            var op = new AsyncOperation { sceneName = name };
            asyncOps.Add(op);
            return op;
        }

        static void EndOfFrameScenes()
        {
            if (pendingLoad != null) { string n = pendingLoad; pendingLoad = null; SwitchScene(n); }
            foreach (AsyncOperation op in asyncOps.ToArray())
            {
                // An async load sets progress to 0.9 at the first frame end and switches scenes at
                // a later frame end once activation is allowed. No loading time passes, unlike
                // Unity, where progress follows the real loading.
                if (op.progress < 0.9f) op.progress = 0.9f;
                else if (op.allowSceneActivation) { asyncOps.Remove(op); SwitchScene(op.sceneName); op.Finish(); }
            }
        }

        static void SwitchScene(string name)
        {
            if (!builders.TryGetValue(name, out Action build))
            {
                Debug.LogError("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings.");
                return;
            }
            SceneData old = activeScene;
            foreach (GameObject g in Live().ToList())
                if (!g.dead && g.transform.parentT == null && g.rootScene == old) DestroyNow(g);
            old.loaded = false;
            activeScene = new SceneData(name);
            var prev = collect;
            var batch = new List<Component>();
            collect = batch;
            switching = true;
            try { build(); }
            catch (Exception e) { Debug.LogException(e); }
            finally { collect = prev; }
            try { RunBatch(batch); }
            finally { switching = false; }
        }
    }
}
