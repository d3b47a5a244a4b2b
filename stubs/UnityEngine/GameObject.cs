// Stand-in for the Unity engine (not Unity's code): a scene object and the components on it. Every
// object has a Transform; the scene's roots are the objects without a parent.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal static readonly List<GameObject> scene = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();
        bool active = true;

        public GameObject(string name) : this(name, true)
        {
        }

        /// <summary>
        /// An object outside the scene, as a bundle's prefab is until it is instantiated.
        /// </summary>
        internal GameObject(string name, bool inScene)
        {
            this.name = name;
            if (inScene)
                scene.Add(this);
            Attach(new Transform());
        }

        public Transform transform
        {
            get { return (Transform)components[0]; }
        }

        public int layer { get; set; }

        public string tag = "Untagged";

        public bool CompareTag(string tag)
        {
            return this.tag == tag;
        }

        public bool activeSelf
        {
            get { return active; }
        }

        /// <summary>
        /// Active in the scene: itself and every parent.
        /// </summary>
        internal bool activeInHierarchy
        {
            get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        /// <summary>
        /// Behaviours added while the object was inactive get their Awake once it is active.
        /// </summary>
        public void SetActive(bool value)
        {
            active = value;
            if (activeInHierarchy)
                AwakeTree();
        }

        void AwakeTree()
        {
            foreach (Component component in components.ToArray())
            {
                MonoBehaviour behaviour = component as MonoBehaviour;
                if (behaviour != null && !behaviour.awoken)
                    behaviour.RunAwake();
            }
            foreach (Transform child in transform.children.ToArray())
            {
                if (child.gameObject.active)
                    child.gameObject.AwakeTree();
            }
        }

        /// <summary>
        /// The root object of this name, or the object at a path of names from a root.
        /// </summary>
        public static GameObject Find(string name)
        {
            string[] path = name.Split(new[] { '/' }, 2);
            foreach (GameObject go in scene)
            {
                if (go.name != path[0] || go.destroyed || go.transform.parent != null)
                    continue;
                if (path.Length == 1)
                    return go;
                Transform child = go.transform.FindChild(path[1]);
                if (child != null)
                    return child.gameObject;
            }
            return null;
        }

        /// <summary>
        /// A behaviour gets its Awake before AddComponent returns, or once the object is active.
        /// </summary>
        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        internal Component AddComponent(Type type)
        {
            Component component = (Component)Activator.CreateInstance(type, true);
            Attach(component);
            MonoBehaviour behaviour = component as MonoBehaviour;
            if (behaviour != null && activeInHierarchy)
                behaviour.RunAwake();
            return component;
        }

        void Attach(Component component)
        {
            component.gameObject = this;
            components.Add(component);
        }

        public T GetComponent<T>() where T : class
        {
            foreach (Component component in components)
            {
                T found = component as T;
                if (found != null)
                    return found;
            }
            return null;
        }

        /// <summary>
        /// The first such component on this object or the nearest of its parents.
        /// </summary>
        public T GetComponentInParent<T>() where T : class
        {
            for (Transform t = transform; t != null; t = t.parent)
            {
                T found = t.gameObject.GetComponent<T>();
                if (found != null)
                    return found;
            }
            return null;
        }

        public T[] GetComponents<T>() where T : class
        {
            List<T> found = new List<T>();
            foreach (Component component in components)
            {
                if (component is T)
                    found.Add(component as T);
            }
            return found.ToArray();
        }

        /// <summary>
        /// Calls the method of this name with the value on every behaviour of the object that has
        /// one, as a message from the device arrives.
        /// </summary>
        public void SendMessage(string methodName, object value)
        {
            const System.Reflection.BindingFlags flags = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic;
            foreach (Component component in components.ToArray())
            {
                System.Reflection.MethodInfo method = component.GetType().GetMethod(methodName, flags, null, new[] { value.GetType() }, null);
                if (method != null)
                    method.Invoke(component, new[] { value });
            }
        }

        internal GameObject Clone(Transform parent)
        {
            GameObject copy = new GameObject(name);
            copy.active = active;
            copy.layer = layer;
            copy.transform.localPosition = transform.localPosition;
            copy.transform.localScale = transform.localScale;
            copy.transform.SetParent(parent);
            for (int i = 1; i < components.Count; i++)
                copy.AddComponent(components[i].GetType());
            foreach (Transform child in transform.children.ToArray())
                child.gameObject.Clone(copy.transform);
            return copy;
        }

        /// <summary>
        /// Destroys the object, its children and its components; each behaviour gets OnDestroy.
        /// </summary>
        internal void DestroyTree()
        {
            if (destroyed)
                return;
            foreach (Transform child in transform.children.ToArray())
                child.gameObject.DestroyTree();
            foreach (Component component in components)
            {
                MonoBehaviour behaviour = component as MonoBehaviour;
                if (behaviour != null)
                    behaviour.Send("OnDestroy");
                component.destroyed = true;
            }
            destroyed = true;
            transform.SetParent(null);
            scene.Remove(this);
        }
    }
}
