// Stand-in for the Unity engine: the UnityEngine types that the scripts in src/ and the example
// host call, written from those callers. There is no renderer and no window.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        /// <summary>
        /// A destroyed object counts as null, as it does in the engine.
        /// </summary>
        public static implicit operator bool(Object obj)
        {
            return !(obj is null) && !obj.destroyed;
        }

        public static bool operator ==(Object a, Object b)
        {
            if (!a || !b)
            {
                return !a && !b;
            }
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public override bool Equals(object other)
        {
            return other is Object obj && this == obj;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Copies the object and its components; the copy is live at once and its Awake runs now.
        /// </summary>
        public static GameObject Instantiate(GameObject original)
        {
            GameObject copy = new GameObject(original.name);
            copy.tag = original.tag;
            foreach (Component component in original.components)
            {
                Component clone = (Component)component.MemberwiseClone();
                clone.gameObject = copy;
                copy.components.Add(clone);
            }
            GameObject.MakeLive(new List<GameObject> { copy });
            return copy;
        }

        /// <summary>
        /// Ends the object at once: it leaves the scene and, with its components, counts as null.
        /// </summary>
        public static void Destroy(Object obj)
        {
            obj.destroyed = true;
            if (obj is GameObject gameObject)
            {
                GameObject.live.Remove(gameObject);
                foreach (Component component in gameObject.components)
                {
                    component.destroyed = true;
                }
            }
        }

        public static void DontDestroyOnLoad(Object target)
        {
            ((GameObject)target).kept = true;
        }
    }

    public class GameObject : Object
    {
        /// <summary>
        /// Stand-in only: every live object, in the order it became live.
        /// </summary>
        public static readonly List<GameObject> live = new List<GameObject>();

        public string tag = "Untagged";
        public readonly GameObject parent;
        internal readonly List<Component> components = new List<Component>();
        internal bool kept;
        private bool active = true;

        /// <summary>
        /// An object made while a scene loads belongs to that scene. One made outside a load, such
        /// as a prefab, is never live itself.
        /// </summary>
        public GameObject(string name, GameObject parent = null)
        {
            this.name = name;
            this.parent = parent;
            if (SceneManager.loading != null)
            {
                SceneManager.loading.Add(this);
            }
        }

        public bool activeSelf
        {
            get { return active; }
        }

        public bool activeInHierarchy
        {
            get { return active && (!parent || parent.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            active = value;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>()
        {
            foreach (Component component in components)
            {
                if (component is T found)
                {
                    return found;
                }
            }
            return default(T);
        }

        /// <summary>
        /// Looks on this object first, then on its children.
        /// </summary>
        public T GetComponentInChildren<T>()
        {
            T found = GetComponent<T>();
            foreach (GameObject child in live)
            {
                if (found == null && child.parent == this)
                {
                    found = child.GetComponentInChildren<T>();
                }
            }
            return found;
        }

        /// <summary>
        /// Both finds look at live, active objects only, the newest first, so a game begun anew
        /// finds its own players before those kept from the game before.
        /// </summary>
        public static GameObject Find(string name)
        {
            return live.FindLast(obj => obj.name == name && obj.activeInHierarchy);
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            return live.FindLast(obj => obj.tag == tag && obj.activeInHierarchy);
        }

        /// <summary>
        /// Objects become live together, then each behaviour's Awake runs in order.
        /// </summary>
        internal static void MakeLive(List<GameObject> objects)
        {
            live.AddRange(objects);
            foreach (GameObject obj in objects)
            {
                foreach (Component component in obj.components.ToArray())
                {
                    if (component is MonoBehaviour behaviour && obj)
                    {
                        behaviour.Call("Awake");
                    }
                }
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Behaviour : Component
    {
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        internal void Call(string method)
        {
            MethodInfo found = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (found != null)
            {
                found.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
            }
        }
    }

    public static class Random
    {
        private static readonly System.Random random = new System.Random();

        /// <summary>
        /// The maximum is excluded.
        /// </summary>
        public static int Range(int min, int max)
        {
            return random.Next(min, max);
        }
    }

    public static class Screen
    {
        /// <summary>
        /// There is no window, so there is nothing to resize.
        /// </summary>
        public static void SetResolution(int width, int height, bool fullscreen)
        {
        }
    }

    /// <summary>
    /// Stand-in only: the engine's player loop, which the host drives.
    /// </summary>
    public static class Engine
    {
        /// <summary>
        /// Ends whatever a game before left live, takes the scenes in build order and loads scene
        /// 0 at the end of the next frame.
        /// </summary>
        public static void Boot(params (string name, Action build)[] scenes)
        {
            foreach (GameObject obj in GameObject.live.ToArray())
            {
                Object.Destroy(obj);
            }
            SceneManager.scenes = scenes;
            SceneManager.LoadScene(0);
        }

        /// <summary>
        /// One frame, in a fixed order: Start for each behaviour not yet started, then Update for
        /// each started one, both over the live objects in the order they became live and their
        /// components in the order they were added, skipping inactive objects; then a scene load
        /// asked for during the frame. Returns whether a scene was loaded.
        /// </summary>
        public static bool Frame()
        {
            GameObject[] objects = GameObject.live.ToArray();
            foreach (string method in new[] { "Start", "Update" })
            {
                foreach (GameObject obj in objects)
                {
                    foreach (Component component in obj.components.ToArray())
                    {
                        if (component is MonoBehaviour behaviour && obj && obj.activeInHierarchy && behaviour.started == (method == "Update"))
                        {
                            behaviour.started = true;
                            behaviour.Call(method);
                        }
                    }
                }
            }
            return SceneManager.LoadPending();
        }
    }
}
