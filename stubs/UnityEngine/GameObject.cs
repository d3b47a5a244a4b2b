// Stand-in for the Unity engine (not Unity's code): a scene object and the components on it.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal static readonly List<GameObject> scene = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            scene.Add(this);
        }

        public static GameObject Find(string name)
        {
            return scene.Find(go => go.name == name);
        }

        /// <summary>
        /// A behaviour gets its Awake before AddComponent returns.
        /// </summary>
        public T AddComponent<T>() where T : Component
        {
            T component = (T)Activator.CreateInstance(typeof(T), true);
            component.gameObject = this;
            components.Add(component);
            MonoBehaviour behaviour = component as MonoBehaviour;
            if (behaviour != null)
            {
                behaviour.Send("Awake");
            }
            return component;
        }
    }
}
