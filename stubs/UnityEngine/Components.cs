// Stand-in for the Unity engine (not Unity): the built-in components that the scripts read and
// set. Art and sound are blank: a sound or an animation clip is only recorded and logged.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Collider : Component
    {
        public bool enabled = true;
        public bool isTrigger;

        /// <summary>
        /// A collider other than BoxCollider never overlaps another or is hit by a ray here, so it
        /// starts no trigger, unlike Unity, where every collider shape counts.
        /// </summary>
        internal virtual bool Overlaps(Collider other) => false;
        internal virtual float? Ray(Vector3 origin, Vector3 dir) => null;

        internal Rigidbody attachedRigidbody
        {
            get
            {
                Rigidbody body = null;
                for (Transform t = transform; t != null && !body; t = t.parent) body = t.gameObject.GetComponent<Rigidbody>();
                return body;
            }
        }
    }

    // An axis-aligned box at the object's world position (rotation and scale are left out).
    public class BoxCollider : Collider
    {
        public Vector3 size = Vector3.one;
        public Vector3 center;

        Vector3 Min => transform.position + center - size / 2;
        Vector3 Max => transform.position + center + size / 2;

        internal override bool Overlaps(Collider other) =>
            other is BoxCollider b && Min.x < b.Max.x && b.Min.x < Max.x && Min.y < b.Max.y && b.Min.y < Max.y
                && Min.z < b.Max.z && b.Min.z < Max.z;

        // Distance along dir to where the ray enters the box, or null when it misses or starts inside.
        internal override float? Ray(Vector3 origin, Vector3 dir)
        {
            float near = float.MinValue, far = float.MaxValue;
            float[] o = { origin.x, origin.y, origin.z }, d = { dir.x, dir.y, dir.z };
            float[] lo = { Min.x, Min.y, Min.z }, hi = { Max.x, Max.y, Max.z };
            for (int i = 0; i < 3; i++)
            {
                if (d[i] == 0)
                {
                    if (o[i] < lo[i] || o[i] > hi[i]) return null;
                    continue;
                }
                float t1 = (lo[i] - o[i]) / d[i], t2 = (hi[i] - o[i]) / d[i];
                near = Mathf.Max(near, Mathf.Min(t1, t2));
                far = Mathf.Min(far, Mathf.Max(t1, t2));
            }
            return near <= far && near >= 0 ? near : null;
        }
    }

    public class Rigidbody : Component
    {
        public bool isKinematic;
    }

    public class Texture : Object { }

    public class Shader : Object
    {
        /// <summary>
        /// Any name gives a new Shader here, unlike Unity, which returns null for a shader it
        /// cannot find.
        /// </summary>
        public static Shader Find(string name) => new Shader { name = name };
    }

    public class Material : Object
    {
        readonly Dictionary<string, object> properties = new Dictionary<string, object>();

        public Shader shader;
        public Texture mainTexture;

        public void SetColor(string propertyName, Color color) => properties[propertyName] = color;
        public Color GetColor(string propertyName) => properties.TryGetValue(propertyName, out object c) ? (Color)c : default;
        public void SetFloat(string propertyName, float value) => properties[propertyName] = value;
        public float GetFloat(string propertyName) => properties.TryGetValue(propertyName, out object f) ? (float)f : 0;
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public Material material = new Material { mainTexture = new Texture() };
    }

    // Clips are art: playing one only records its name.
    public class Animation : Behaviour
    {
        public readonly List<string> played = new List<string>();

        public void Play() => played.Add("default");
        public void Play(string clip) => played.Add(clip);
        public void PlayQueued(string clip) => played.Add(clip);
    }

    public class AudioSource : Behaviour
    {
        public bool mute;
        public bool isPlaying { get; private set; }

        public void Play()
        {
            // isPlaying stays true until Stop, since no clip ever ends here, unlike Unity, where
            // it turns false when the clip finishes.
            isPlaying = true;
            Host.Write("sound: " + name + (mute ? " (muted)" : ""));
        }

        public void Stop() => isPlaying = false;
    }

    public static class AudioListener
    {
        public static bool pause;
    }

    public class Camera : Behaviour
    {
        public float fieldOfView = 60;
        public float farClipPlane = 1000;
    }

    public class GUIText : Behaviour
    {
        public string text = "";
    }

    public class GUITexture : Behaviour { }

    public class TextMesh : Component
    {
        public string text = "";
    }

    public struct TreeInstance { }

    public class TerrainData : Object
    {
        public TreeInstance[] treeInstances = new TreeInstance[0];
    }

    public class Terrain : Behaviour
    {
        public TerrainData terrainData;
        public float detailObjectDensity = 1;
        public float detailObjectDistance = 80;
        public float treeBillboardDistance = 50;
        public float treeDistance = 5000;

        public static Terrain activeTerrain
        {
            get
            {
                foreach (GameObject go in Host.Live())
                    if (go.GetComponent<Terrain>()) return go.GetComponent<Terrain>();
                return null;
            }
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
    }

    public class RawImage : Behaviour { }

    public class Slider : Behaviour
    {
        /// <summary>
        /// Not clamped here, unlike Unity's Slider, which keeps value between minValue and
        /// maxValue.
        /// </summary>
        public float value;
    }

    public class Toggle : Behaviour
    {
        bool on = true;

        // The handler the scene wires to the toggle, called when isOn changes.
        public System.Action<bool> onValueChanged;

        public bool isOn
        {
            get => on;
            set
            {
                if (on == value) return;
                on = value;
                onValueChanged?.Invoke(value);
            }
        }
    }
}
