using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace DD
{
    /// <summary>
    /// Pools instances of prefabs by resource path. A despawned instance is kept inactive and handed
    /// out again by the next spawn of its path; OnSpawned and OnDespawned are sent to it.
    /// </summary>
    public static class DDPool
    {
        // Marks an instance with the path it was spawned from.
        class Item : MonoBehaviour
        {
            public string mPath;
            public bool mFree;
        }

        static Dictionary<string, GameObject> sPrefabs = new Dictionary<string, GameObject>();
        static Dictionary<string, List<Item>> sFree = new Dictionary<string, List<Item>>();
        static GameObject sAudio;
        static List<Item> sPlaying = new List<Item>();

        /// <summary>
        /// A new or reused instance of the prefab at aPath, active, in the active scene (the
        /// callers pass their own scene, which is the active one).
        /// </summary>
        public static GameObject SpawnGO(Scene aScene, string aPath)
        {
            GameObject prefab;
            if (!sPrefabs.TryGetValue(aPath, out prefab) || !prefab)
            {
                sPrefabs[aPath] = prefab = Resources.Load<GameObject>(aPath);
            }
            List<Item> free;
            Item item = null;
            if (sFree.TryGetValue(aPath, out free))
            {
                // Instances destroyed while despawned (by a scene change) are dropped.
                while (free.Count > 0 && !item)
                {
                    item = free[free.Count - 1];
                    free.RemoveAt(free.Count - 1);
                }
            }
            if (item)
            {
                Transform t = item.transform;
                t.localPosition = prefab.transform.localPosition;
                t.localRotation = prefab.transform.localRotation;
                t.localScale = prefab.transform.localScale;
            }
            else
            {
                item = Object.Instantiate(prefab).AddComponent<Item>();
                item.mPath = aPath;
            }
            item.mFree = false;
            GameObject go = item.gameObject;
            go.SetActive(true);
            go.SendMessage("OnSpawned", SendMessageOptions.DontRequireReceiver);
            return go;
        }

        /// <summary>
        /// Spawns the object at aPath and plays its ParticleSystem. Particle objects that have
        /// finished playing are despawned first, so they are reused.
        /// </summary>
        public static ParticleSystem SpawnPS(Scene aScene, string aPath)
        {
            foreach (Item done in sPlaying.FindAll(i => !i || i.mFree || !i.gameObject.activeInHierarchy
                || !i.GetComponentInChildren<ParticleSystem>().isPlaying))
            {
                sPlaying.Remove(done);
                if (done && !done.mFree && done.gameObject.activeSelf)
                {
                    Despawn(done.transform);
                }
            }
            GameObject go = SpawnGO(aScene, aPath);
            ParticleSystem ps = go.GetComponentInChildren<ParticleSystem>();
            ps.Play();
            sPlaying.Add(go.GetComponent<Item>());
            return ps;
        }

        /// <summary>
        /// Plays the clip at aPath on a pooled AudioSource (a free one, or a new one) kept across scenes.
        /// </summary>
        public static AudioSource SpawnAS(string aPath)
        {
            if (!sAudio)
            {
                sAudio = new GameObject("DDPool_Audio");
                Object.DontDestroyOnLoad(sAudio);
            }
            AudioSource source = null;
            foreach (AudioSource a in sAudio.GetComponents<AudioSource>())
            {
                if (!a.isPlaying)
                {
                    source = a;
                    break;
                }
            }
            if (source == null)
            {
                source = sAudio.AddComponent<AudioSource>();
            }
            source.clip = Resources.Load<AudioClip>(aPath);
            source.volume = 1;
            source.Play();
            return source;
        }

        /// <summary>
        /// Sends OnDespawned, deactivates the object and keeps it for the next spawn of its path.
        /// Objects the pool did not spawn are only deactivated.
        /// </summary>
        public static void Despawn(Transform aTransform)
        {
            Item item = aTransform.GetComponent<Item>();
            if (item && item.mFree)
            {
                return;
            }
            aTransform.gameObject.SendMessage("OnDespawned", SendMessageOptions.DontRequireReceiver);
            aTransform.gameObject.SetActive(false);
            if (item)
            {
                aTransform.SetParent(null);
                item.mFree = true;
                List<Item> free;
                if (!sFree.TryGetValue(item.mPath, out free))
                {
                    sFree[item.mPath] = free = new List<Item>();
                }
                free.Add(item);
            }
        }
    }
}
