using System;
using System.Globalization;
using System.Linq;
using System.Text;
using DD;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// What the host does for the game beside Unity's API: start-up, the commands read on standard input,
/// clicking a button as a player would, showing what a part of the screen holds, and the small
/// helpers the scene builders make their objects with.
/// </summary>
public static class HostTools
{
    static bool sRegistered;

    /// <summary>Registers the scenes and prefabs once.</summary>
    public static void Register()
    {
        if (sRegistered) return;
        sRegistered = true;
        GameScenes.RegisterAll();
    }

    /// <summary>The start: the [RuntimeInitializeOnLoadMethod] methods, then the intro scene.</summary>
    public static void Boot()
    {
        Register();
        Engine.RunInitializeOnLoadMethods(typeof(GameGlobalInit).Assembly);
        SceneManager.LoadScene(GameScenes.Intro);
        Engine.Step(1);
    }

    public static string Command(string line)
    {
        string[] a = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
        string rest = line.Substring(a[0].Length).Trim();
        switch (a[0])
        {
            case "click":
                return Click(rest) ? "clicked " + rest : "no active button at " + rest;
            case "frames":
                Engine.Step(int.Parse(a[1]));
                return "scene: " + SceneManager.GetActiveScene().name + ", time " + Time.time.ToString("0.00", CultureInfo.InvariantCulture);
            case "seconds":
                Engine.Step((int)Math.Round(float.Parse(a[1], CultureInfo.InvariantCulture) / 0.02f));
                return "scene: " + SceneManager.GetActiveScene().name + ", time " + Time.time.ToString("0.00", CultureInfo.InvariantCulture);
            case "key":
                Input.SetKey((KeyCode)Enum.Parse(typeof(KeyCode), a[1], true), a.Length < 3 || a[2] != "up");
                return "key " + a[1] + (a.Length < 3 || a[2] != "up" ? " held" : " released");
            case "mouse":
                Input.mousePosition = new Vector3(F(a[1]), F(a[2]), 0);
                if (a.Length > 3) Input.SetMouseButton(0, a[3] == "down");
                return "mouse at " + a[1] + "," + a[2] + (a.Length > 3 ? " " + a[3] : "");
            case "touch":
                Touch(new Vector2(F(a[1]), F(a[2])), a.Length > 3 ? a[3] : "began");
                return "touch " + rest;
            case "scene":
                return "scene: " + SceneManager.GetActiveScene().name;
            case "show":
                return Show(rest);
            default:
                return "commands: click PATH | frames N | seconds S | key KEYCODE [up] | mouse X Y [down|up] | touch X Y [began|moved|stationary|ended|none] | show [PATH] | scene | quit";
        }
    }

    static float F(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

    /// <summary>One finger, also reported as the left mouse button at its position, as Unity does on a
    /// phone (Input.simulateMouseWithTouches is on by default).</summary>
    static void Touch(Vector2 position, string phase)
    {
        if (phase == "none")
        {
            Input.SetTouches();
            Input.SetMouseButton(0, false);
            return;
        }
        Touch t = new Touch();
        t.fingerId = 0;
        t.position = position;
        t.phase = (TouchPhase)Enum.Parse(typeof(TouchPhase), phase, true);
        Input.SetTouches(t);
        Input.mousePosition = position;
        Input.SetMouseButton(0, t.phase != TouchPhase.Ended && t.phase != TouchPhase.Canceled);
    }

    /// <summary>Finds an object by its path in the active scene, inactive ones too.</summary>
    public static GameObject Find(string path)
    {
        return SceneManager.GetActiveScene().ddexFindDescendantGO(path);
    }

    /// <summary>Clicks what stands at the path as a player's tap would: selects it, then runs its
    /// Button.onClick (when active and interactable) and its pointer handlers.</summary>
    public static bool Click(string path)
    {
        GameObject go = Find(path);
        if (go == null || !go.activeInHierarchy) return false;
        Button b = go.GetComponent<Button>();
        if (b != null && (!b.interactable || !b.enabled)) return false;
        if (EventSystem.current != null) EventSystem.current.SetSelectedGameObject(go);
        PointerEventData data = new PointerEventData(EventSystem.current);
        data.position = go.transform.position;
        ExecuteEvents.Execute(go, data, ExecuteEvents.pointerDownHandler);
        ExecuteEvents.Execute(go, data, ExecuteEvents.pointerUpHandler);
        ExecuteEvents.Execute(go, data, ExecuteEvents.pointerClickHandler);
        return true;
    }

    /// <summary>What a part of the screen holds: the active objects under the path, with texts and fills.</summary>
    public static string Show(string path)
    {
        StringBuilder sb = new StringBuilder();
        sb.Append("scene: ").Append(SceneManager.GetActiveScene().name).Append('\n');
        if (path.Length == 0)
        {
            foreach (GameObject root in SceneManager.GetActiveScene().GetRootGameObjects())
                if (root.activeSelf) Describe(root.transform, root.name, sb, 1);
        }
        else
        {
            GameObject go = Find(path);
            if (go == null) return "nothing at " + path;
            Describe(go.transform, path, sb, 99);
        }
        return sb.ToString().TrimEnd();
    }

    static void Describe(Transform t, string path, StringBuilder sb, int depth)
    {
        if (!t.gameObject.activeInHierarchy) return;
        sb.Append(path);
        Text text = t.GetComponent<Text>();
        if (text != null && text.enabled) sb.Append("  \"").Append(text.text).Append('"');
        Image img = t.GetComponent<Image>();
        if (img != null && img.enabled)
        {
            if (img.sprite != null) sb.Append("  [").Append(img.sprite.name).Append(']');
            if (img.fillAmount < 1f) sb.Append("  fill ").Append(img.fillAmount.ToString("0.00", CultureInfo.InvariantCulture));
            if (img.color != Color.white) sb.Append("  ").Append(img.color == Color.green ? "green" : img.color.ToString());
        }
        CanvasGroup cg = t.GetComponent<CanvasGroup>();
        if (cg != null && cg.alpha < 1f) sb.Append("  alpha ").Append(cg.alpha.ToString("0.00", CultureInfo.InvariantCulture));
        Button b = t.GetComponent<Button>();
        if (b != null && !b.interactable) sb.Append("  (disabled)");
        sb.Append('\n');
        if (depth <= 0) return;
        for (int i = 0; i < t.childCount; i++)
        {
            Transform c = t.GetChild(i);
            Describe(c, path + "/" + c.name, sb, depth - 1);
        }
    }

    // ---- helpers for the scene and prefab builders ----

    /// <summary>Makes (or finds) the object at the path, creating the missing parents; UI objects get RectTransforms.</summary>
    public static GameObject Make(string path, params Type[] components)
    {
        string[] parts = path.Split('/');
        Transform parent = null;
        GameObject go = null;
        foreach (string part in parts)
        {
            Transform found = null;
            if (parent == null)
            {
                GameObject root = SceneManager.GetActiveScene().GetRootGameObjects().FirstOrDefault(r => r.name == part);
                if (root != null) found = root.transform;
            }
            else
            {
                found = parent.Find(part);
            }
            if (found == null)
            {
                GameObject n = new GameObject(part, typeof(RectTransform));
                if (parent != null) n.transform.SetParent(parent, false);
                found = n.transform;
            }
            parent = found;
            go = found.gameObject;
        }
        foreach (Type c in components)
            if (go.GetComponent(c) == null) go.AddComponent(c);
        return go;
    }

    /// <summary>Makes a child of the given object (for prefabs, which live outside the scene).</summary>
    public static GameObject Child(GameObject parent, string path, params Type[] components)
    {
        Transform cur = parent.transform;
        foreach (string part in path.Split('/'))
        {
            Transform found = cur.Find(part);
            if (found == null)
            {
                GameObject n = new GameObject(part);
                n.transform.SetParent(cur, false);
                found = n.transform;
            }
            cur = found;
        }
        foreach (Type c in components)
            if (cur.gameObject.GetComponent(c) == null) cur.gameObject.AddComponent(c);
        return cur.gameObject;
    }

    public static T Make<T>(string path) where T : Component
    {
        GameObject go = Make(path);
        T c = go.GetComponent<T>();
        return c != null ? c : go.AddComponent<T>();
    }

    public static Text Text(string path, string text = "")
    {
        Text t = Make<Text>(path);
        t.text = text;
        return t;
    }

    /// <summary>A button wired to its handler, as the scene's onClick list would be.</summary>
    public static Button Button(string path, UnityEngine.Events.UnityAction onClick)
    {
        Make<Image>(path);
        Button b = Make<Button>(path);
        if (onClick != null) b.onClick.AddListener(onClick);
        return b;
    }

    public static GameObject Inactive(GameObject go)
    {
        go.SetActive(false);
        return go;
    }

    /// <summary>The things every scene has: a main camera and an event system.</summary>
    public static Camera Basics()
    {
        Make("EventSystem", typeof(EventSystem));
        GameObject cam = new GameObject("Main Camera");
        cam.tag = "MainCamera";
        return cam.AddComponent<Camera>();
    }

    public static Sprite Sprite(string name)
    {
        Sprite s = new Sprite();
        s.name = name;
        return s;
    }

    public static Sprite[] Sprites(string name, int count)
    {
        return Enumerable.Range(0, count).Select(i => Sprite(name + i)).ToArray();
    }
}
