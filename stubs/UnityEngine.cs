// Stand-in for the Unity engine's objects (UnityEngine): GameObject, Component, Transform and
// MonoBehaviour, with only the members that the game's scripts call. Unity can't run here.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        /// <summary>False when null or destroyed, as in `if(!playerScript)`.</summary>
        public static implicit operator bool(Object o)
        {
            return o != null && !o.destroyed;
        }

        /// <summary>
        /// This stub casts to GameObject, so a component or asset throws, and it destroys the
        /// object and its children at once; Unity accepts any Object and destroys it after the
        /// current frame's update.
        /// </summary>
        public static void Destroy(Object o)
        {
            ((GameObject)o).DestroyTree();
        }

        /// <summary>A copy of a GameObject, with the same tag, put in the scene.</summary>
        public static T Instantiate<T>(T original) where T : Object
        {
            // Only the name with "(Clone)" and the tag are copied, with no components or children;
            // Unity clones the whole object.
            GameObject source = original as GameObject;
            GameObject copy = new GameObject(source.name + "(Clone)");
            copy.tag = source.tag;
            return copy as T;
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public readonly Transform transform;
        internal readonly List<Component> components = new List<Component>();
        bool activeSelf = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public GameObject gameObject
        {
            get { return this; }
        }

        /// <summary>True only when this object and every parent are active.</summary>
        public bool active
        {
            get { return activeSelf && !destroyed && (transform.parent == null || transform.parent.gameObject.active); }
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public void SetActiveRecursively(bool value)
        {
            activeSelf = value;
            foreach (Transform child in transform)
            {
                child.gameObject.SetActiveRecursively(value);
            }
        }

        public T GetComponent<T>() where T : Component
        {
            foreach (Component c in components)
            {
                if (c is T)
                {
                    return (T)c;
                }
            }
            return null;
        }

        public Component AddComponent(Type type)
        {
            Component c = (Component)Activator.CreateInstance(type);
            c.gameObject = this;
            components.Add(c);
            return c;
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        /// <summary>
        /// Calls the method, public or not, on each component that has it; a text argument is
        /// converted to the parameter's type.
        /// </summary>
        public void SendMessage(string methodName, object value = null)
        {
            bool received = false;
            foreach (Component c in components.ToArray())
            {
                received |= Engine.Call(c, methodName, value);
            }
            if (!received)
            {
                // Unity logs an error by default when nothing receives the message; this stub only
                // logs a plain line.
                Debug.Log("SendMessage " + methodName + " has no receiver on " + name);
            }
        }

        public static GameObject Find(string name)
        {
            // Matches the name only; Unity's Find also takes a path with "/".
            return Engine.objects.Find(o => o.active && o.name == name);
        }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            return Engine.objects.FindAll(o => o.active && o.tag == tag).ToArray();
        }

        internal void DestroyTree()
        {
            foreach (Transform child in transform)
            {
                child.gameObject.DestroyTree();
            }
            transform.parent = null;
            destroyed = true;
            Engine.objects.Remove(this);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public Animation animation
        {
            get { return GetComponent<Animation>(); }
        }

        public AudioSource audio
        {
            get { return GetComponent<AudioSource>(); }
        }

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }

        public void SendMessage(string methodName, object value = null)
        {
            gameObject.SendMessage(methodName, value);
        }
    }

    public class Transform : Component, IEnumerable
    {
        Transform parentTransform;
        readonly List<Transform> children = new List<Transform>();

        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                if (parentTransform != null)
                {
                    parentTransform.children.Remove(this);
                }
                parentTransform = value;
                if (value != null)
                {
                    value.children.Add(this);
                }
            }
        }

        /// <summary>A direct child by name, or null.</summary>
        public Transform FindChild(string name)
        {
            return children.Find(c => c.gameObject.name == name);
        }

        public IEnumerator GetEnumerator()
        {
            return children.ToArray().GetEnumerator();
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        public void StartCoroutine(string methodName)
        {
            Engine.Call(this, methodName, null);
        }

        public void StopCoroutine(string methodName)
        {
            Engine.StopRoutines(this, methodName);
        }

        public void Invoke(string methodName, float time)
        {
            Engine.Later(this, methodName, time);
        }
    }
}
