using UnityEngine;
using UnityEngine.SceneManagement;

namespace DD
{
    public static class DDTransform
    {
        /// <summary>
        /// Finds "A/B/C" in a scene, inactive objects too: A is a root object, or else any object
        /// of the scene named A; the rest is looked up below it. Null when nothing matches.
        /// </summary>
        public static Transform ddexFindDescendant(this Scene aScene, string aPath)
        {
            int cut = aPath.IndexOf('/');
            string first = cut < 0 ? aPath : aPath.Substring(0, cut);
            string rest = cut < 0 ? null : aPath.Substring(cut + 1);
            GameObject[] roots = aScene.GetRootGameObjects();
            foreach (GameObject root in roots)
            {
                Transform t = root.name == first ? Below(root.transform, rest) : null;
                if (t != null)
                {
                    return t;
                }
            }
            foreach (GameObject root in roots)
            {
                Transform t = Search(root.transform, first, rest);
                if (t != null)
                {
                    return t;
                }
            }
            return null;
        }

        public static GameObject ddexFindDescendantGO(this Scene aScene, string aPath)
        {
            Transform t = ddexFindDescendant(aScene, aPath);
            return t == null ? null : t.gameObject;
        }

        public static void ddexSetSize(this RectTransform aRect, Vector2 aSize)
        {
            aRect.sizeDelta = aSize;
        }

        static Transform Below(Transform aFrom, string aRest)
        {
            return aRest == null ? aFrom : aFrom.Find(aRest);
        }

        // Depth first through the descendants of aParent for one named aName with aRest below it.
        static Transform Search(Transform aParent, string aName, string aRest)
        {
            for (int i = 0; i < aParent.childCount; i++)
            {
                Transform c = aParent.GetChild(i);
                Transform t = c.name == aName ? Below(c, aRest) : null;
                if (t == null)
                {
                    t = Search(c, aName, aRest);
                }
                if (t != null)
                {
                    return t;
                }
            }
            return null;
        }
    }
}
