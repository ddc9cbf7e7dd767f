// A plain stand-in for the Unity engine: the scene's objects, their components and their places.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public virtual string name { get; set; }

        /// <summary>False for null and for a destroyed object, as the engine's test is.</summary>
        public static implicit operator bool(Object obj) => obj is not null && !obj.destroyed;

        /// <summary>The object goes at the end of the current frame or collision, as in the engine.</summary>
        public static void Destroy(Object obj)
        {
            if (obj) Engine.doomed.Add(obj);
        }

        internal virtual void Remove() => destroyed = true;

        /// <summary>Copies the object, its children and its components' public fields; the copy's scripts start anew.</summary>
        public static GameObject Instantiate(GameObject original)
        {
            GameObject copy = Copy(original, null);
            copy.name = original.name + "(Clone)";
            return copy;
        }

        static GameObject Copy(GameObject original, Transform parent)
        {
            var copy = new GameObject(original.name);
            copy.transform.SetParent(parent);
            copy.transform.position = original.transform.position;
            copy.transform.rotation = original.transform.rotation;
            copy.transform.localScale = original.transform.localScale;
            foreach (Component component in original.components.Where(c => c is not Transform))
            {
                var clone = (Component)Activator.CreateInstance(component.GetType());
                foreach (FieldInfo field in component.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
                {
                    field.SetValue(clone, field.GetValue(component));
                }
                copy.Add(clone);
            }
            foreach (Transform child in original.transform.children.ToArray())
            {
                Copy(child.gameObject, copy.transform);
            }
            return copy;
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();

        public Transform transform { get; }

        public GameObject(string name)
        {
            this.name = name;
            Engine.objects.Add(this);
            transform = AddComponent<Transform>();
        }

        /// <summary>The live object of exactly this name that was made first.</summary>
        public static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.name == name);

        public T AddComponent<T>() where T : Component, new() => (T)Add(new T());

        internal Component Add(Component component)
        {
            component.gameObject = this;
            components.Add(component);
            if (component is MonoBehaviour script) Engine.scripts.Add(script);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        /// <summary>This object's components first, then its children's, depth-first.</summary>
        public T[] GetComponentsInChildren<T>() =>
            components.OfType<T>().Concat(transform.children.SelectMany(c => c.gameObject.GetComponentsInChildren<T>())).ToArray();

        public T GetComponentInChildren<T>() => GetComponentsInChildren<T>().FirstOrDefault();

        /// <summary>This object's component, else its parents', nearest first.</summary>
        public T GetComponentInParent<T>()
        {
            for (Transform t = transform; t; t = t.parent)
            {
                T found = t.gameObject.GetComponent<T>();
                if (found != null) return found;
            }
            return default;
        }

        internal override void Remove()
        {
            base.Remove();
            foreach (Component component in components) component.destroyed = true;
            foreach (Transform child in transform.children.ToArray()) child.gameObject.Remove();
            transform.parent?.children.Remove(transform);
            Engine.objects.Remove(this);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        public override string name { get => gameObject.name; set => gameObject.name = value; }

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        public T[] GetComponentsInChildren<T>() => gameObject.GetComponentsInChildren<T>();

        public T GetComponentInChildren<T>() => gameObject.GetComponentInChildren<T>();

        public T GetComponentInParent<T>() => gameObject.GetComponentInParent<T>();

        internal override void Remove()
        {
            base.Remove();
            gameObject.components.Remove(this);
        }
    }

    public class Behaviour : Component
    {
    }

    /// <summary>A script: the host calls its Start, Update and OnCollisionEnter (see Engine).</summary>
    public class MonoBehaviour : Behaviour
    {
    }

    /// <summary>A place relative to the parent, so that a child moves and turns with it.</summary>
    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        Vector3 localPosition;
        Quaternion localRotation = Quaternion.identity;
        public Vector3 localScale = new Vector3(1, 1, 1);

        public Transform parent { get; private set; }

        public Vector3 position
        {
            get => parent ? parent.position + parent.rotation * localPosition : localPosition;
            set => localPosition = parent ? Quaternion.Inverse(parent.rotation) * (value - parent.position) : value;
        }

        public Quaternion rotation
        {
            get => parent ? parent.rotation * localRotation : localRotation;
            set => localRotation = parent ? Quaternion.Inverse(parent.rotation) * value : value;
        }

        /// <summary>The world pose stays as it was.</summary>
        public void SetParent(Transform newParent)
        {
            Vector3 oldPosition = position;
            Quaternion oldRotation = rotation;
            parent?.children.Remove(this);
            parent = newParent;
            parent?.children.Add(this);
            position = oldPosition;
            rotation = oldRotation;
        }

        public Transform Find(string childName) => children.FirstOrDefault(c => c.name == childName);

        public Vector3 TransformDirection(Vector3 direction) => rotation * direction;
    }
}
