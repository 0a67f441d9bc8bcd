// Stand-in for the Unity engine (not Unity): the host entry that scenes, frames, messages,
// coroutines and trigger contacts run through. The start (player/) and the tests drive it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Host
    {
        static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        static List<GameObject> objects = new List<GameObject>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<Object> toDestroy = new List<Object>();
        static readonly HashSet<(Collider, Collider)> contacts = new HashSet<(Collider, Collider)>();
        static readonly HashSet<string> errors = new HashSet<string>();
        static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();
        static bool makingPrefab;
        static int frame;
        internal static string pendingLevel;

        public static string scene { get; private set; }
        // A scene loaded since the last frame began: its scripts have not run Main and Start yet.
        public static bool sceneUnplayed { get; private set; }
        public static readonly List<string> log = new List<string>();
        public static Action<string> output;
        public static IDictionary<string, object> prefs => PlayerPrefs.values;

        // Back to a new engine: no scenes, objects, saved values, time or log.
        public static void Reset()
        {
            scenes.Clear();
            objects.Clear();
            coroutines.Clear();
            toDestroy.Clear();
            contacts.Clear();
            errors.Clear();
            log.Clear();
            pendingLevel = scene = null;
            PlayerPrefs.DeleteAll();
            Time.clock = 0;
            Time.timeScale = 1;
            AudioListener.pause = false;
            Screen.width = 1920;
            Screen.height = 1080;
            Input.acceleration = Vector3.zero;
            Input.pendingDown.Clear();
            Input.pendingUp.Clear();
        }

        public static void Write(string line)
        {
            log.Add(line);
            output?.Invoke(line);
        }

        public static void RegisterScene(string name, Action build) => scenes[name] = build;

        // Replaces the scene's objects with the ones its builder makes, then wakes them.
        public static void LoadScene(string name)
        {
            if (!scenes.TryGetValue(name, out Action build))
            {
                Write("Level '" + name + "' couldn't be loaded because it has not been added to the build settings.");
                return;
            }
            foreach (GameObject go in objects)
            {
                go.destroyed = true;
                foreach (Component c in go.components) c.destroyed = true;
            }
            objects = new List<GameObject>();
            coroutines.Clear();
            contacts.Clear();
            scene = name;
            sceneUnplayed = true;
            build();
            Write("scene loaded: " + name);
            foreach (MonoBehaviour b in Behaviours()) Awake(b);
        }

        // An object made here stays out of the scene until it is instantiated.
        public static GameObject Prefab(string name, params Type[] components)
        {
            makingPrefab = true;
            try { return new GameObject(name, components); }
            finally { makingPrefab = false; }
        }

        internal static void Register(GameObject go)
        {
            if (!makingPrefab) objects.Add(go);
        }

        public static IEnumerable<GameObject> Live() => objects.Where(g => g.activeInHierarchy).ToList();

        internal static IEnumerable<Collider> Colliders() =>
            Live().SelectMany(g => g.components.OfType<Collider>()).Where(c => c.enabled && !c.destroyed).ToList();

        static List<MonoBehaviour> Behaviours() => Live().SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();

        // A plain name is looked up anywhere; "/a/b" is a path from a root object.
        internal static GameObject Find(string name)
        {
            if (!name.StartsWith("/")) return Live().FirstOrDefault(g => g.name == name);
            string[] path = name.Substring(1).Split('/');
            GameObject found = Live().FirstOrDefault(g => g.transform.parent == null && g.name == path[0]);
            for (int i = 1; i < path.Length && found != null; i++)
                found = found.transform.children.Select(t => t.gameObject).FirstOrDefault(g => g.activeInHierarchy && g.name == path[i]);
            return found;
        }

        public static void Frame()
        {
            frame++;
            sceneUnplayed = false;
            Time.clock += Time.deltaTime;
            Input.down.UnionWith(Input.pendingDown);
            Input.up.UnionWith(Input.pendingUp);
            Input.pendingDown.Clear();
            Input.pendingUp.Clear();

            foreach (MonoBehaviour b in Behaviours().Where(b => !b.awoken)) Awake(b);
            foreach (MonoBehaviour b in Behaviours())
            {
                if (b.started || !b.isActiveAndEnabled) continue;
                b.started = true;
                Call(b, "Main");
                Call(b, "Start");
            }
            Triggers();
            foreach (MonoBehaviour b in Behaviours()) if (b.started && b.isActiveAndEnabled) Call(b, "Update");
            foreach (Coroutine c in coroutines.ToList())
            {
                if (!c.owner.gameObject.activeInHierarchy) coroutines.Remove(c);
                else if (c.steppedFrame < frame && Time.clock >= c.wakeAt - 1e-6) Step(c);
            }
            foreach (MonoBehaviour b in Behaviours()) if (b.started && b.isActiveAndEnabled) Call(b, "LateUpdate");

            foreach (Object o in toDestroy.ToList())
            {
                if (o is GameObject go) Remove(go);
                else if (o is Component c) { c.destroyed = true; c.gameObject.components.Remove(c); }
            }
            toDestroy.Clear();
            Input.down.Clear();
            Input.up.Clear();
            if (pendingLevel != null)
            {
                string level = pendingLevel;
                pendingLevel = null;
                LoadScene(level);
            }
        }

        public static void Run(float seconds)
        {
            for (int i = 0; i < Math.Round(seconds / Time.frameTime); i++) Frame();
        }

        // A mouse click: OnMouseDown on an active object that has an enabled collider.
        public static bool Click(GameObject go)
        {
            // Only the collider is checked, not where the pointer is, so a click here reaches an
            // object that others hide, unlike Unity, which sends OnMouseDown to the collider under
            // the pointer.
            if (!go || !go.activeInHierarchy || !go.collider || !go.collider.enabled) return false;
            go.SendMessage("OnMouseDown");
            return true;
        }

        public static void Key(KeyCode key, bool down) => (down ? Input.pendingDown : Input.pendingUp).Add(key);
        public static void Tilt(float x) => Input.acceleration = new Vector3(x, 0, 0);

        static void Awake(MonoBehaviour b)
        {
            b.awoken = true;
            Call(b, "Awake");
        }

        // Runs a message by name, public or not; one that returns IEnumerator runs as a coroutine.
        // An exception is logged once, like Unity's collapsed console, and the frame goes on.
        internal static void Call(MonoBehaviour b, string message, params object[] args)
        {
            var key = (b.GetType(), message, args.Length);
            if (!methods.TryGetValue(key, out MethodInfo m))
                methods[key] = m = b.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                    .FirstOrDefault(x => x.Name == message && x.GetParameters().Length == args.Length);
            if (m == null) return;
            try
            {
                ParameterInfo[] ps = m.GetParameters();
                object[] values = args.Select((a, i) => a is string s && ps[i].ParameterType != typeof(string)
                    ? Convert.ChangeType(s, ps[i].ParameterType, System.Globalization.CultureInfo.InvariantCulture) : a).ToArray();
                if (m.Invoke(b, values) is IEnumerator routine) StartCoroutine(b, routine);
            }
            catch (Exception e)
            {
                Error(e is TargetInvocationException t ? t.InnerException : e, b.GetType().Name + "." + message);
            }
        }

        static void Error(Exception e, string where)
        {
            string line = e.GetType().Name + ": " + e.Message + " (in " + where + ")";
            if (errors.Add(line)) Write(line);
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            var c = new Coroutine { owner = owner, routine = routine };
            coroutines.Add(c);
            Step(c);
            return c;
        }

        static void Step(Coroutine c)
        {
            c.steppedFrame = frame;
            try
            {
                // Any yielded value but WaitForSeconds, such as a Coroutine from StartCoroutine,
                // resumes the routine on the next frame, unlike Unity, which waits until that
                // coroutine has finished.
                if (!c.routine.MoveNext()) coroutines.Remove(c);
                else c.wakeAt = Time.clock + (c.routine.Current is WaitForSeconds w ? w.seconds : 0);
            }
            catch (Exception e)
            {
                coroutines.Remove(c);
                Error(e, c.owner.GetType().Name + " coroutine");
            }
        }

        // Two colliders that start to overlap, one a trigger and one moved by a rigidbody.
        static void Triggers()
        {
            List<Collider> all = Colliders().ToList();
            List<Rigidbody> bodies = all.Select(c => c.attachedRigidbody).ToList();
            var now = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < all.Count; i++)
                for (int j = i + 1; j < all.Count; j++)
                {
                    Collider a = all[i], b = all[j];
                    if ((a.isTrigger || b.isTrigger) && (bodies[i] || bodies[j]) && bodies[i] != bodies[j] && a.Overlaps(b)) now.Add((a, b));
                }
            // Only OnTriggerEnter is sent here; Unity also sends OnTriggerStay and OnTriggerExit,
            // and OnCollisionEnter for colliders that are not triggers.
            foreach ((Collider a, Collider b) in now.Where(p => !contacts.Contains(p)).ToList())
            {
                foreach (MonoBehaviour m in a.gameObject.components.OfType<MonoBehaviour>().ToList()) Call(m, "OnTriggerEnter", b);
                foreach (MonoBehaviour m in b.gameObject.components.OfType<MonoBehaviour>().ToList()) Call(m, "OnTriggerEnter", a);
            }
            contacts.Clear();
            contacts.UnionWith(now);
        }

        internal static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            var copies = new Dictionary<Object, Object>();
            GameObject clone = Copy(original, null, copies);
            clone.name = original.name + "(Clone)";
            clone.transform.position = position;
            clone.transform.rotation = rotation;
            // References inside the original point at the copy's own parts, as in Unity.
            foreach (Component c in copies.Values.OfType<Component>())
                for (Type t = c.GetType(); t != typeof(Object); t = t.BaseType)
                    foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (f.GetValue(c) is Object o && copies.TryGetValue(o, out Object copy)) f.SetValue(c, copy);
            foreach (MonoBehaviour b in copies.Values.OfType<MonoBehaviour>())
                if (b.gameObject.activeInHierarchy) Awake(b);
            return clone;
        }

        static GameObject Copy(GameObject original, Transform parent, Dictionary<Object, Object> copies)
        {
            var go = new GameObject(original.name) { tag = original.tag, layer = original.layer };
            go.SetActive(original.activeSelf);
            copies[original] = go;
            copies[original.transform] = go.transform;
            go.transform.parent = parent;
            go.transform.localPosition = original.transform.localPosition;
            go.transform.localRotation = original.transform.localRotation;
            go.transform.localScale = original.transform.localScale;
            foreach (Component c in original.components.Where(c => !(c is Transform)))
            {
                Component copy = c.Copy();
                if (copy is MonoBehaviour b) b.awoken = b.started = false;
                go.Attach(copy);
                copies[c] = copy;
            }
            foreach (Transform child in original.transform.children) Copy(child.gameObject, go.transform, copies);
            return go;
        }

        internal static void Destroy(Object obj)
        {
            if (obj) toDestroy.Add(obj);
        }

        static void Remove(GameObject go)
        {
            foreach (Transform child in go.transform.children.ToList()) Remove(child.gameObject);
            go.destroyed = true;
            foreach (Component c in go.components) c.destroyed = true;
            objects.Remove(go);
            coroutines.RemoveAll(c => c.owner.gameObject == go);
        }
    }
}
