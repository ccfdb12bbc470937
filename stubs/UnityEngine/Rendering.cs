// Stand-in for Unity's engine: Sprite, Material, renderers, Light and Camera (state only, nothing is drawn).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Sprite : Object { }

    public class Material : Object
    {
        public Color color = Color.white;
        public Vector2 mainTextureOffset, mainTextureScale = Vector2.one;
        Dictionary<string, float> floats = new Dictionary<string, float>();
        internal Renderer owner;

        public Material() { }
        public Material(Material source)
        {
            name = source.name; color = source.color; mainTextureOffset = source.mainTextureOffset; mainTextureScale = source.mainTextureScale;
            floats = new Dictionary<string, float>(source.floats);
        }
        public void SetFloat(string propertyName, float value) { floats[propertyName] = value; }
        public float GetFloat(string propertyName) => floats.TryGetValue(propertyName, out float v) ? v : 0f;
    }

    public class Renderer : Component
    {
        Material mat;
        public bool enabled { get; set; } = true;

        // The scenes give every renderer a material: a blank one is made when none was set.
        public Material sharedMaterial
        {
            get { return mat ?? (mat = new Material { name = "Default-Material" }); }
            set { mat = value; }
        }
        // As in Unity, reading material gives this renderer its own copy of the shared material first.
        public Material material
        {
            get
            {
                if (sharedMaterial.owner != this) mat = new Material(mat) { name = mat.name + " (Instance)", owner = this };
                return mat;
            }
            set { mat = value; }
        }
    }

    public class MeshRenderer : Renderer { }

    public class LineRenderer : Renderer
    {
        readonly List<Vector3> points = new List<Vector3>();
        public int positionCount
        {
            get { return points.Count; }
            set { while (points.Count < value) points.Add(Vector3.zero); if (points.Count > value) points.RemoveRange(value, points.Count - value); }
        }
        public void SetPosition(int index, Vector3 position) { points[index] = position; }
        public Vector3 GetPosition(int index) => points[index];
    }

    public class Light : Behaviour
    {
        public float intensity = 1f;
    }

    public class Camera : Behaviour
    {
        public float fieldOfView = 60f;

        // The first enabled camera on an active object tagged "MainCamera".
        public static Camera main
        {
            get
            {
                foreach (Camera c in FindObjectsOfType<Camera>()) if (c.enabled && c.CompareTag("MainCamera")) return c;
                return null;
            }
        }

        // Pixels per unit at distance one, from the vertical field of view over the screen height.
        float Focal => Screen.height / 2f / (float)Math.Tan(fieldOfView * Mathf.Deg2Rad / 2f);

        // A simple perspective projection from the camera's transform; z is the depth in front of the camera.
        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 p = Quaternion.Inverse(transform.rotation) * (position - transform.position);
            float f = Focal, z = Math.Abs(p.z) < 1e-6f ? 1e-6f : p.z;
            return new Vector3(Screen.width / 2f + p.x * f / z, Screen.height / 2f + p.y * f / z, p.z);
        }

        public Ray ScreenPointToRay(Vector3 position)
        {
            float f = Focal;
            Vector3 d = new Vector3((position.x - Screen.width / 2f) / f, (position.y - Screen.height / 2f) / f, 1f);
            return new Ray(transform.position, transform.rotation * d);
        }
    }
}
