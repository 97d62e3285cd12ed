// Stand-in for Unity's object model: game objects, components and the transform hierarchy.
// Nothing is rendered; showing or hiding an object is logged when its state changes.
namespace UnityEngine
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Reflection;

    public class Object
    {
        public virtual string name { get; set; }

        /// <summary>
        /// Clones a game object with its components and names it as Unity does.
        /// </summary>
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            GameObject source = (GameObject)(Object)original;
            GameObject clone = new GameObject(source.name + "(Clone)");
            clone.activeSelf = source.activeSelf;
            foreach (Component c in source.components)
            {
                if (!(c is Transform))
                {
                    clone.Attach((Component)c.MemberwiseClone());
                }
            }
            clone.transform.position = position;
            clone.transform.localScale = source.transform.localScale;
            return (T)(Object)clone;
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            activeSelf = true;
            transform = AddComponent<Transform>();
        }

        public Transform transform { get; private set; }

        public bool activeSelf { get; internal set; }

        /// <summary>
        /// An object that becomes active gets OnEnable on its components.
        /// </summary>
        public void SetActive(bool value)
        {
            if (activeSelf == value)
            {
                return;
            }
            activeSelf = value;
            Debug.Log((value ? "Show " : "Hide ") + name);
            if (value)
            {
                SendMessage("OnEnable");
            }
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)Attach((Component)Activator.CreateInstance(typeof(T), true));
        }

        internal Component Attach(Component component)
        {
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>()
        {
            return (T)(object)components.Find(c => c is T);
        }

        public T[] GetComponents<T>()
        {
            return components.FindAll(c => c is T).ConvertAll(c => (T)(object)c).ToArray();
        }

        /// <summary>
        /// Looks on this object first, then down through its children.
        /// </summary>
        public T GetComponentInChildren<T>()
        {
            T found = GetComponent<T>();
            for (int i = 0; found == null && i < transform.children.Count; i++)
            {
                found = transform.children[i].gameObject.GetComponentInChildren<T>();
            }
            return found;
        }

        /// <summary>
        /// Calls the named method, public or not, on each component that has it.
        /// </summary>
        public void SendMessage(string methodName)
        {
            foreach (Component c in components.ToArray())
            {
                MethodInfo m = c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
                if (m != null)
                {
                    m.Invoke(c, null);
                }
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public override string name
        {
            get { return gameObject.name; }
            set { gameObject.name = value; }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        public T GetComponentInChildren<T>()
        {
            return gameObject.GetComponentInChildren<T>();
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        /// <summary>
        /// Runs the coroutine through at once; what it yields is not waited for.
        /// </summary>
        public void StartCoroutine(IEnumerator routine)
        {
            while (routine.MoveNext())
            {
            }
        }

        public static void print(object message)
        {
            Debug.Log(message);
        }
    }

    public class Transform : Component
    {
        public readonly List<Transform> children = new List<Transform>();
        public Vector3 position;
        public Vector3 localScale = new Vector3(1, 1, 1);

        public Transform parent { get; private set; }

        public Vector3 lossyScale
        {
            get { return parent == null ? localScale : Vector3.Scale(parent.lossyScale, localScale); }
        }

        /// <summary>
        /// Keeps the world scale, as Unity does, so the local scale changes with the new parent's.
        /// </summary>
        public void SetParent(Transform newParent)
        {
            Vector3 world = lossyScale;
            if (parent != null)
            {
                parent.children.Remove(this);
            }
            parent = newParent;
            newParent.children.Add(this);
            Vector3 p = newParent.lossyScale;
            localScale = new Vector3(world.x / p.x, world.y / p.y, world.z / p.z);
        }
    }
}
