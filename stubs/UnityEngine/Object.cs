// Stand-in for the Unity engine (UnityEngine.dll), not the engine itself: the objects, components and
// messages that the game's scripts use, kept in memory so that the scripts run outside Unity.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
    public class Object
    {
        string objectName;
        internal bool destroyed;

        public virtual string name { get { return objectName; } set { objectName = value; } }

        public static implicit operator bool(Object o) { return !ReferenceEquals(o, null) && !o.destroyed; }

        public static bool operator ==(Object a, Object b)
        {
            if (!a || !b) return !a && !b;
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) { return !(a == b); }

        /// <summary>Deferred until after this frame's updates and coroutines; a component goes alone, a GameObject with its tree.</summary>
        public static void Destroy(Object obj) { if (obj) Player.toDestroy.Add(obj); }

        /// <summary>
        /// Unlike Unity, which also accepts a component and keeps that component's GameObject, a
        /// component passed here fails the cast to GameObject.
        /// </summary>
        public static void DontDestroyOnLoad(Object obj)
        {
            ((GameObject)obj).keepOnLoad = true;
        }

        /// <summary>
        /// Only a GameObject can be copied here, whereas Unity also copies a component and returns
        /// the copy's component. Every field of each component is also copied, where Unity copies
        /// only serialized fields.
        /// </summary>
        public static Object Instantiate(Object original)
        {
            var source = (GameObject)original;
            var map = new Dictionary<object, object>();
            GameObject copy = Copy(source, null, map);
            copy.name = source.name + "(Clone)";
            foreach (object o in map.Values)
                if (o is Component c) Repoint(c, map);
            return copy;
        }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            var copy = (GameObject)Instantiate(original);
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            return copy;
        }

        static GameObject Copy(GameObject source, Transform parent, Dictionary<object, object> map)
        {
            var go = new GameObject(source.name) { tag = source.tag, activeSelf = source.activeSelf };
            go.components.Clear();
            map[source] = go;
            foreach (Component c in source.components)
            {
                var clone = (Component)c.MemberwiseClone();
                clone.gameObject = go;
                clone.Fresh();
                go.components.Add(clone);
                map[c] = clone;
            }
            go.transform = (Transform)map[source.transform];
            go.transform.localParent = parent;
            if (parent != null) parent.children.Add(go.transform);
            foreach (Transform child in source.transform.children)
                Copy(child.gameObject, go.transform, map);
            return go;
        }

        /// <summary>Points the copy's references at the copied objects, as Unity does inside one tree.</summary>
        static void Repoint(Component c, Dictionary<object, object> map)
        {
            for (Type t = c.GetType(); t != typeof(Object); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    object value = f.GetValue(c);
                    if (value is Object && map.TryGetValue(value, out object mapped)) f.SetValue(c, mapped);
                }
        }

        internal static void Remove(Object obj)
        {
            if (obj is Component c)
            {
                c.destroyed = true;
                c.gameObject.components.Remove(c);
            }
            else if (obj is GameObject go && !go.destroyed)
            {
                go.transform.localParent?.children.Remove(go.transform);
                go.Walk(g =>
                {
                    g.destroyed = true;
                    foreach (Component k in g.components) k.destroyed = true;
                    Player.scene.Remove(g);
                });
            }
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool keepOnLoad;
        public string tag = "Untagged";
        public bool activeSelf = true;
        public Transform transform { get; internal set; }

        public GameObject(string name, params Type[] components)
        {
            this.name = name;
            transform = components.Contains(typeof(RectTransform)) ? new RectTransform() : new Transform();
            transform.gameObject = this;
            this.components.Add(transform);
            foreach (Type t in components)
                if (t != typeof(RectTransform)) Add((Component)Activator.CreateInstance(t));
            Player.scene.Add(this);
        }

        public bool activeInHierarchy
        {
            get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
            if (!value) Walk(g => { foreach (var b in g.components.OfType<MonoBehaviour>()) b.routines.Clear(); });
        }

        /// <summary>
        /// Awake waits here for the next Player.Frame, whereas Unity calls it at once when a
        /// component is added to an active GameObject or an active copy is instantiated.
        /// </summary>
        public T AddComponent<T>() where T : Component, new() { return (T)Add(new T()); }

        Component Add(Component c)
        {
            c.gameObject = this;
            components.Add(c);
            return c;
        }

        public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }

        public T[] GetComponentsInChildren<T>()
        {
            var found = new List<T>();
            Walk(g => found.AddRange(g.components.OfType<T>()), true);
            return found.ToArray();
        }

        public void BroadcastMessage(string methodName)
        {
            Walk(g => { foreach (var b in g.components.OfType<MonoBehaviour>().ToList()) Player.Send(b, methodName); }, true);
        }

        internal void Walk(Action<GameObject> action, bool activeOnly = false)
        {
            action(this);
            foreach (Transform child in transform.children.ToList())
                if (!activeOnly || child.gameObject.activeSelf) child.gameObject.Walk(action, activeOnly);
        }

        public Animation animation { get { return GetComponent<Animation>(); } }
        public AudioSource audio { get { return GetComponent<AudioSource>(); } }
        public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }

        /// <summary>
        /// Only a whole name matches here, while Unity also accepts a path through the hierarchy
        /// split by '/'.
        /// </summary>
        public static GameObject Find(string name)
        {
            return Player.scene.FirstOrDefault(g => g.name == name && g.activeInHierarchy);
        }

        /// <summary>
        /// A tag that is not defined gives null in this stub, unlike Unity, which throws.
        /// </summary>
        public static GameObject FindGameObjectWithTag(string tag)
        {
            return Player.scene.FirstOrDefault(g => g.tag == tag && g.activeInHierarchy);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
        public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
        public Animation animation { get { return gameObject.animation; } }
        public AudioSource audio { get { return gameObject.audio; } }
        public Collider2D collider2D { get { return GetComponent<Collider2D>(); } }
        internal virtual void Fresh() { }
    }

    public class Behaviour : Component
    {
        /// <summary>
        /// This is a plain field, so changing it sends no OnEnable or OnDisable, unlike Unity's
        /// enabled property.
        /// </summary>
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal List<Routine> routines = new List<Routine>();
        internal bool awoken, started;

        internal override void Fresh()
        {
            routines = new List<Routine>();
            awoken = started = false;
        }

        /// <summary>Runs at once up to the first yield, then on from frame to frame.</summary>
        public void StartCoroutine(IEnumerator routine)
        {
            var r = new Routine { body = routine };
            routines.Add(r);
            r.Advance();
        }

        public void StartCoroutine(string methodName) { Player.Send(this, methodName); }
    }

    class Routine
    {
        internal IEnumerator body;
        internal double until;
        internal int frame;
        internal bool done;

        internal void Advance()
        {
            if (!body.MoveNext()) { done = true; return; }
            frame = Time.frameCount;
            until = Time.now + (body.Current is WaitForSeconds w ? w.seconds : 0);
        }
    }

    public class WaitForSeconds
    {
        internal float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    /// <summary>
    /// The host side of the stand-in: what the Unity player and the loaded scene do. The example and the
    /// tests run frames, send presses and triggers, and reset everything through it.
    /// </summary>
    public static class Player
    {
        public const float FrameTime = 0.02f;
        internal static readonly List<GameObject> scene = new List<GameObject>();
        internal static readonly List<Object> toDestroy = new List<Object>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        /// <summary>Calls a message by name, public or private, as Unity does; an IEnumerator runs as a coroutine.</summary>
        internal static void Send(MonoBehaviour target, string message, params object[] args)
        {
            var key = (target.GetType(), message);
            if (!methods.TryGetValue(key, out MethodInfo m))
            {
                for (Type t = target.GetType(); m == null && t != null; t = t.BaseType)
                    m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .FirstOrDefault(x => x.Name == message && x.GetParameters().Length == args.Length);
                methods[key] = m;
            }
            if (m == null) return;
            object result;
            try { result = m.Invoke(target, args); }
            catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); throw; }
            if (result is IEnumerator routine) target.StartCoroutine(routine);
        }

        static List<MonoBehaviour> Live()
        {
            return scene.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
        }

        static void Each(string message, params object[] args)
        {
            foreach (MonoBehaviour b in Live())
                if (b && b.enabled && b.gameObject.activeInHierarchy) Send(b, message, args);
        }

        /// <summary>One frame: Awake and Start for new scripts, FixedUpdate, Update, coroutines, the deferred
        /// destroys, then rendering, OnGUI and gizmos.</summary>
        public static void Frame()
        {
            Time.frameCount++;
            Time.now += FrameTime * Time.timeScale;
            foreach (MonoBehaviour b in Live())
                if (!b.awoken) { b.awoken = true; Send(b, "Awake"); }
            foreach (MonoBehaviour b in Live())
                if (!b.started && b.enabled) { b.started = true; Send(b, "Start"); }
            Each("FixedUpdate");
            Each("Update");
            foreach (MonoBehaviour b in Live())
                foreach (Routine r in b.routines.ToList())
                {
                    if (!b.gameObject.activeInHierarchy || !b) break;
                    if (!r.done && Time.frameCount > r.frame && Time.now + 1e-4 >= r.until) r.Advance();
                    if (r.done) b.routines.Remove(r);
                }
            foreach (Object o in toDestroy.ToList()) Object.Remove(o);
            toDestroy.Clear();
            Each("OnRenderImage", new RenderTexture(), new RenderTexture());
            Each("OnGUI");
            Each("OnDrawGizmos");
        }

        /// <summary>Runs frames until the given game time has passed.</summary>
        public static void Run(float seconds)
        {
            double end = Time.now + seconds - 1e-4;
            do Frame(); while (Time.now < end);
        }

        /// <summary>A left mouse press this frame, sent to the object under the cursor (if any) as OnMouseDown.</summary>
        public static void Press(GameObject target = null)
        {
            Input.held = true;
            Input.downFrame = Time.frameCount + 1;
            if (target) foreach (var b in target.components.OfType<MonoBehaviour>().ToList()) Send(b, "OnMouseDown");
        }

        /// <summary>Lets go of the left mouse button.</summary>
        public static void Release() { Input.held = false; }

        public static void Trigger(GameObject target, Collider other)
        {
            foreach (var b in target.components.OfType<MonoBehaviour>().ToList()) Send(b, "OnTriggerEnter", other);
        }

        /// <summary>A new player: empty scene, saves, Resources, time, input and the device's records.</summary>
        public static void Reset()
        {
            scene.Clear();
            toDestroy.Clear();
            PlayerPrefs.DeleteAll();
            Resources.assets.Clear();
            Time.now = 0;
            Time.frameCount = 0;
            Time.timeScale = 1;
            Input.held = false;
            Input.mousePosition = new Vector3();
            Application.Clear();
            Screen.width = Screen.height = 0;
            Screen.fullScreen = false;
            SystemInfo.systemMemorySize = 2048;
            QualitySettings.vSyncCount = 1;
            RenderSettings.ambientLight = new Color(0.2f, 0.2f, 0.2f);
            AudioListener.volume = 1;
            Handheld.movie = null;
            Graphics.source = Graphics.destination = null;
            Graphics.material = null;
            Graphics.pass = -1;
            GUI.matrix = Matrix4x4.identity;
            GUI.drawnTexture = null;
            Gizmos.sphereRadius = 0;
        }
    }
}
