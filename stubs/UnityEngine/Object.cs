// Stand-in for the Unity engine (not the engine itself): objects, components and messages, just
// enough for the game's scripts to run on this machine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public virtual string name { get; set; }

        static bool Alive(Object o) => !ReferenceEquals(o, null) && !o.destroyed;

        // Unity's null check: a destroyed object compares equal to null.
        public static bool operator ==(Object a, Object b) => Alive(a) || Alive(b) ? ReferenceEquals(a, b) : true;
        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object o) => base.Equals(o);
        public override int GetHashCode() => base.GetHashCode();

        public static void Destroy(Object obj)
        {
            if (!Alive(obj)) return;
            if (obj is GameObject g)
            {
                foreach (var child in GameObject.all.Where(c => c.transform.parent == g.transform).ToList()) Destroy(child);
                foreach (var c in g.components.ToList()) Destroy(c);
                GameObject.all.Remove(g);
            }
            else if (obj is Component c)
            {
                c.gameObject.components.Remove(c);
                if (c is MonoBehaviour) Engine.Call(c, "OnDestroy");
            }
            obj.destroyed = true;
        }

        public static void DontDestroyOnLoad(Object target) => ((target as Component)?.gameObject ?? (GameObject)target).kept = true;

        // Active objects and their components that are of the type, oldest first.
        public static Object[] FindObjectsOfType(Type type) =>
            GameObject.all.Where(g => g.activeInHierarchy)
                .SelectMany(g => g.components.Prepend<Object>(g)).Where(type.IsInstanceOfType).ToArray();

        public static Object FindObjectOfType(Type type) => FindObjectsOfType(type).FirstOrDefault();
    }

    public class GameObject : Object
    {
        internal static readonly List<GameObject> all = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();
        internal bool kept;

        public bool activeSelf { get; private set; } = true;
        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
        public Transform transform { get; }
        public GameObject gameObject => this;

        // A UI object is given RectTransform in place of Transform.
        public GameObject(string name, params Type[] components)
        {
            this.name = name;
            all.Add(this);
            transform = components.Contains(typeof(RectTransform)) ? new RectTransform() : new Transform();
            Attach(transform);
            foreach (var type in components.Where(t => t != typeof(RectTransform))) Attach((Component)Activator.CreateInstance(type));
        }

        public void SetActive(bool value) => activeSelf = value;

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T AddComponent<T>() where T : Component, new() => (T)Attach(new T());

        Component Attach(Component c)
        {
            c.gameObject = this;
            components.Add(c);
            if (c is MonoBehaviour b && activeInHierarchy) Engine.Awake(b);
            return c;
        }

        public void SendMessage(string methodName, object value)
        {
            foreach (var c in components.OfType<MonoBehaviour>().ToList()) Engine.Call(c, methodName, value);
        }

        public static GameObject Find(string name) => all.FirstOrDefault(g => g.name == name && g.activeInHierarchy);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component
    {
        internal bool awoken, started;
        readonly List<string> invoking = new List<string>();

        public void StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine);

        public void Invoke(string methodName, float time)
        {
            invoking.Add(methodName);
            StartCoroutine(Later(methodName, time));
        }

        public bool IsInvoking(string methodName) => invoking.Contains(methodName);

        IEnumerator Later(string methodName, float time)
        {
            yield return new WaitForSeconds(time);
            invoking.Remove(methodName);
            Engine.Call(this, methodName);
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;
        public Vector3 localScale = new Vector3(1, 1, 1);
        public Transform parent { get; private set; }

        public void SetParent(Transform parent) => this.parent = parent;
    }

    public class RectTransform : Transform
    {
        public Vector2 sizeDelta;
    }
}
