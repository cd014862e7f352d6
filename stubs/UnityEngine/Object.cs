// Stand-in for the Unity engine: objects, components and transforms, with only the members that
// the game's scripts call. Live objects belong to the active scene (see Host).
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        /// <summary>
        /// Destruction takes effect at once here and needs a GameObject, because a component fails
        /// the cast. Unity delays destruction until after the current Update loop and can also
        /// remove a single component.
        /// </summary>
        public static void Destroy(Object obj)
        {
            GameObject go = (GameObject)obj;
            go.destroyed = true;
            Host.live.Remove(go);
        }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation, Transform parent) where T : Object
        {
            GameObject source = original as GameObject;
            GameObject clone = new GameObject(source.name + "(Clone)");
            clone.tag = source.tag;
            foreach (Component c in source.components)
            {
                if (c is Transform t)
                {
                    if (t is RectTransform)
                    {
                        clone.AddComponent<RectTransform>();
                    }
                    clone.transform.localScale = t.localScale;
                    continue;
                }
                Component member = (Component)c.Clone();
                member.gameObject = clone;
                if (member is MonoBehaviour m)
                {
                    m.started = false;
                }
                clone.components.Add(member);
            }
            clone.transform.position = position;
            clone.transform.rotation = rotation;
            clone.transform.parent = parent;
            return clone as T;
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            T[] found = FindObjectsOfType<T>();
            return found.Length > 0 ? found[0] : null;
        }

        public static T[] FindObjectsOfType<T>() where T : Object
        {
            List<T> found = new List<T>();
            foreach (GameObject go in Host.live.ToArray())
            {
                if (go is T g)
                {
                    found.Add(g);
                }
                found.AddRange(go.GetComponents<T>());
            }
            return found.ToArray();
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool destroyed;

        public string tag = "Untagged";

        /// <summary>
        /// A new object is live in the active scene, with a Transform.
        /// </summary>
        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
            Host.live.Add(this);
        }

        public Transform transform
        {
            get { return GetComponent<Transform>(); }
        }

        public bool CompareTag(string tag)
        {
            return this.tag == tag;
        }

        /// <summary>
        /// A RectTransform takes the place of the Transform, keeping its values.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            T added = new T();
            added.gameObject = this;
            Transform old = GetComponent<Transform>();
            if (added is Transform t && old != null)
            {
                t.position = old.position;
                t.rotation = old.rotation;
                t.localScale = old.localScale;
                t.parent = old.parent;
                components[components.IndexOf(old)] = t;
                return added;
            }
            components.Add(added);
            return added;
        }

        public T GetComponent<T>()
        {
            T[] found = GetComponents<T>();
            return found.Length > 0 ? found[0] : default(T);
        }

        public T[] GetComponents<T>()
        {
            List<T> found = new List<T>();
            foreach (Component c in components.ToArray())
            {
                if (c is T t)
                {
                    found.Add(t);
                }
            }
            return found.ToArray();
        }

        /// <summary>
        /// This stub matches the exact name only, unlike Unity, which also accepts a path with
        /// slashes.
        /// </summary>
        public static GameObject Find(string name)
        {
            return Host.live.Find(go => go.name == name);
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            return Host.live.Find(go => go.tag == tag);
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

        public T GetComponentInParent<T>()
        {
            for (Transform t = transform; t != null; t = t.parent)
            {
                T found = t.gameObject.GetComponent<T>();
                if (found != null)
                {
                    return found;
                }
            }
            return default(T);
        }

        internal object Clone()
        {
            return MemberwiseClone();
        }
    }

    public class Behaviour : Component
    {
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;
        public Vector3 localScale = Vector3.one;
        public Transform parent;

        /// <summary>
        /// The offset is added in world axes in this stub. Unity's Translate(Vector3) uses
        /// Space.Self, so it turns the offset by the object's rotation.
        /// </summary>
        public void Translate(Vector3 translation)
        {
            position = position + translation;
        }
    }

    public class RectTransform : Transform
    {
    }
}
