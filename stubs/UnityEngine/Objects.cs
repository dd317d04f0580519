// Stand-in for the Unity engine's scene objects (Object, GameObject, Component, Transform,
// RectTransform, MonoBehaviour): plain objects with names, tags, a hierarchy and script messages.
// No rendering; a transform's position is its own, not relative to its parent.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        // Copies a GameObject with its children and components (field values included) into the scene.
        public static Object Instantiate(Object original)
        {
            // Only a GameObject can be copied here; any other Object throws InvalidCastException,
            // unlike Unity, which also instantiates components and assets.
            var copy = ((GameObject)original).Copy();
            copy.name += "(Clone)";
            Engine.Refresh(copy);
            return copy;
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public bool activeSelf = true;
        internal readonly List<Component> components = new List<Component>();

        // A new object is a root of the loaded scene; a RectTransform among the types replaces its Transform.
        public GameObject(string name, params Type[] components)
        {
            this.name = name;
            AddComponent(typeof(Transform));
            foreach (var type in components) AddComponent(type);
            Engine.Roots.Add(this);
        }

        public Transform transform => (Transform)components[0];
        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public Component AddComponent(Type type)
        {
            var component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            if (component is Transform && components.Count > 0) components[0] = component;
            else components.Add(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public void SetActive(bool value)
        {
            activeSelf = value;
            Engine.Refresh(this);
        }

        public void SendMessage(string methodName, object value = null)
        {
            bool received = false;
            foreach (var behaviour in components.OfType<MonoBehaviour>().ToList())
                received |= Engine.Call(behaviour, methodName, value);
            if (!received) Console.WriteLine($"SendMessage {methodName} has no receiver on {name}");
        }

        // "A/B/C" is a path from a root object; a plain name is looked up everywhere. Active objects only.
        public static GameObject Find(string name)
        {
            var path = name.Split('/');
            if (path.Length == 1) return Active().FirstOrDefault(o => o.name == name);
            var found = Engine.Roots.FirstOrDefault(o => o.activeSelf && o.name == path[0]);
            foreach (var part in path.Skip(1))
                found = found?.transform.children.Select(c => c.gameObject).FirstOrDefault(o => o.activeSelf && o.name == part);
            return found;
        }

        public static GameObject FindGameObjectWithTag(string tag) => Active().FirstOrDefault(o => o.tag == tag);
        public static GameObject FindWithTag(string tag) => FindGameObjectWithTag(tag);
        public static GameObject[] FindGameObjectsWithTag(string tag) => Active().Where(o => o.tag == tag).ToArray();

        static IEnumerable<GameObject> Active() => Engine.Objects().Where(o => o.activeInHierarchy);

        internal GameObject Copy()
        {
            var copy = new GameObject(name) { tag = tag, activeSelf = activeSelf };
            copy.components.Clear();
            foreach (var component in components)
            {
                var clone = component.Clone();
                clone.gameObject = copy;
                copy.components.Add(clone);
            }
            foreach (var child in transform.children) child.gameObject.Copy().transform.SetParent(copy.transform);
            return copy;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        public T GetComponent<T>() => gameObject.GetComponent<T>();
        internal virtual Component Clone() => (Component)MemberwiseClone();
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 eulerAngles;
        public Vector3 localScale = new Vector3(1, 1, 1);
        public Transform parent { get; private set; }
        internal List<Transform> children = new List<Transform>();

        public int childCount => children.Count;
        public Transform GetChild(int index) => children[index];
        /// <summary>
        /// The translation is added along world axes here, while Unity's Translate with no space
        /// argument moves along the object's own axes.
        /// </summary>
        public void Translate(Vector3 translation) => position += translation;

        public void SetParent(Transform newParent)
        {
            // A null parent throws here, unlike Unity, where it makes the object a root; the old
            // parent also keeps this transform in its children, while Unity moves it.
            Engine.Roots.Remove(gameObject);
            parent = newParent;
            newParent.children.Add(this);
        }

        internal override Component Clone()
        {
            var clone = (Transform)base.Clone();
            clone.parent = null;
            clone.children = new List<Transform>();
            return clone;
        }
    }

    public class RectTransform : Transform
    {
        public Vector2 anchoredPosition;
    }

    public class MonoBehaviour : Component
    {
        internal bool awake, live, started;

        public static void print(object message) => Console.WriteLine(message);

        internal override Component Clone()
        {
            var clone = (MonoBehaviour)base.Clone();
            clone.awake = clone.live = clone.started = false;
            return clone;
        }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute
    {
        /// <summary>
        /// The attribute does nothing here, unlike Unity, where AddComponent then adds the required
        /// component too.
        /// </summary>
        public RequireComponent(Type type) { }
    }
}
