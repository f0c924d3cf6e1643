// Stands in for the Unity engine, which is not on these machines: objects, components and behaviours,
// with the host's part that the engine does for them (Awake, OnEnable, SendMessage, coroutines).
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        /// <summary>
        /// Makes an empty object named with "(Clone)" and none of the original's components or
        /// children, unlike Unity, which copies them all.
        /// </summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            var clone = new GameObject(original.name + "(Clone)");
            clone.transform.position = position;
            clone.transform.rotation = rotation;
            return clone;
        }

        /// <summary>
        /// Removes a GameObject from the scene at once, ignores components and leaves its children
        /// in the scene, unlike Unity, which destroys children and components too, at the end of
        /// the frame.
        /// </summary>
        public static void Destroy(Object obj)
        {
            if (obj is GameObject go)
            {
                GameObject.scene.Remove(go);
                go.transform.parent = null;
            }
        }
    }

    public class GameObject : Object
    {
        // host: the objects of the scene, which Find and Camera.main search
        public static List<GameObject> scene = new List<GameObject>();
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public readonly Transform transform;
        readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            scene.Add(this);
        }

        public GameObject gameObject => this;
        internal bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        // host: Awake and OnEnable run now when the object is active, else when it is first activated
        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            if (activeSelf && component is MonoBehaviour behaviour) behaviour.Enable();
            return component;
        }

        /// <summary>
        /// No OnDisable is called on deactivating, and activating wakes the behaviours even under
        /// an inactive parent; in Unity OnDisable runs, and a child under an inactive parent is not
        /// woken.
        /// </summary>
        public void SetActive(bool value)
        {
            bool was = activeSelf;
            activeSelf = value;
            if (value && !was)
                foreach (var behaviour in components.OfType<MonoBehaviour>().ToList()) behaviour.Enable();
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T GetComponentInChildren<T>() where T : class
        {
            if (!activeInHierarchy) return null;
            return GetComponent<T>() ?? transform.children.Select(c => c.gameObject.GetComponentInChildren<T>()).FirstOrDefault(c => c != null);
        }

        public static GameObject Find(string name) => scene.FirstOrDefault(g => g.name == name && g.activeInHierarchy);

        // host: calls the method on each behaviour; after "Update" the coroutines that are due resume
        public void SendMessage(string methodName)
        {
            // A method no behaviour has is skipped silently, while Unity's SendMessage logs an
            // error by default.
            foreach (var behaviour in components.OfType<MonoBehaviour>().ToList())
            {
                behaviour.Call(methodName);
                if (methodName == "Update") behaviour.Resume();
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public T GetComponentInChildren<T>() where T : class => gameObject.GetComponentInChildren<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        bool awake;
        readonly List<IEnumerator> waiting = new List<IEnumerator>();

        public static void print(object message) => Debug.Log(message);

        public void StartCoroutine(IEnumerator routine)
        {
            if (routine.MoveNext()) waiting.Add(routine);
        }

        internal void Resume()
        {
            foreach (var routine in waiting.ToList())
                if (!(routine.Current is WaitForSeconds wait) || Time.time >= wait.until)
                {
                    waiting.Remove(routine);
                    StartCoroutine(routine);
                }
        }

        internal void Enable()
        {
            if (!awake) Call("Awake");
            awake = true;
            Call("OnEnable");
        }

        internal void Call(string method) =>
            GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                ?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
    }

    public class WaitForSeconds
    {
        internal readonly float until;
        public WaitForSeconds(float seconds) => until = Time.time + seconds;
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation;
        internal readonly List<Transform> children = new List<Transform>();
        Transform parentTransform;

        // Positions and rotations are the world's: there is no parent chain.
        public Quaternion localRotation => rotation;
        public Vector3 eulerAngles { get => rotation.euler; set => rotation = new Quaternion(value); }
        public Vector3 forward => rotation.forward;

        public Transform parent
        {
            get => parentTransform;
            set
            {
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
            }
        }

        public void SetParent(Transform p) => parent = p;
        public int childCount => children.Count;
        public Transform GetChild(int index) => children[index];
    }
}
