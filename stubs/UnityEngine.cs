// Stand-in for the Unity engine: only the members that the project, its example and its tests call.
// Unity itself cannot run here and is not rebuilt; this lets the game's scripts run outside it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Base of everything the engine holds.
    /// </summary>
    public class Object
    {
        public string name;
    }

    /// <summary>
    /// A scene object: a name, a transform, an active flag and its components.
    /// </summary>
    public class GameObject : Object
    {
        public Transform transform;
        private bool active = true;
        private List<Component> components = new List<Component>();

        public GameObject(string _name)
        {
            name = _name;
            transform = AddComponent<Transform>();
        }

        public bool activeSelf
        {
            get { return active; }
        }

        public void SetActive(bool _value)
        {
            active = _value;
        }

        /// <summary>
        /// Adds a component and runs its Awake, as the engine does.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            MethodInfo awake = typeof(T).GetMethod("Awake", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (awake != null)
            {
                awake.Invoke(component, null);
            }
            return component;
        }

        public T GetComponent<T>() where T : class
        {
            return components.OfType<T>().FirstOrDefault();
        }
    }

    /// <summary>
    /// A part of a scene object.
    /// </summary>
    public class Component : Object
    {
        public GameObject gameObject;

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public T GetComponent<T>() where T : class
        {
            return gameObject.GetComponent<T>();
        }

        /// <summary>
        /// Looks on this object first, then on its children's objects, depth first.
        /// </summary>
        public T GetComponentInChildren<T>() where T : class
        {
            T found = GetComponent<T>();
            for (int i = 0; found == null && i < transform.childCount; i++)
            {
                found = transform.GetChild(i).GetComponentInChildren<T>();
            }
            return found;
        }
    }

    public class MonoBehaviour : Component
    {
    }

    /// <summary>
    /// An object's place in the scene's hierarchy.
    /// </summary>
    public class Transform : Component
    {
        private Transform parent;
        private List<Transform> children = new List<Transform>();

        public int childCount
        {
            get { return children.Count; }
        }

        public Transform GetChild(int _index)
        {
            return children[_index];
        }

        public void SetParent(Transform _parent)
        {
            if (parent != null)
            {
                parent.children.Remove(this);
            }
            parent = _parent;
            if (parent != null)
            {
                parent.children.Add(this);
            }
        }
    }

    /// <summary>
    /// The engine's log, written to the console.
    /// </summary>
    public static class Debug
    {
        /// <summary>
        /// True: the stand-in plays the editor. A test may set it to play a release build.
        /// </summary>
        public static bool isDebugBuild = true;

        public static void Log(object _message, Object _context)
        {
            Console.WriteLine(_message);
        }

        public static void LogError(object _message)
        {
            Console.WriteLine("Error: " + _message);
        }
    }
}

namespace UnityEngine.UI
{
    public class Button : MonoBehaviour
    {
        public bool interactable = true;
    }
}
