// Stand-in for the Unity engine: objects, game objects, components and behaviours.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        static readonly List<GameObject> live = new List<GameObject>();
        bool destroyed;

        public virtual string name { get; set; }

        internal static void Register(GameObject gameObject) => live.Add(gameObject);

        /// <summary>For the host: takes a GameObject out of the scene, as a prefab asset is kept; Instantiate copies it in.</summary>
        public static void KeepOutOfScene(GameObject gameObject) => live.Remove(gameObject);

        public static void Destroy(Object obj)
        {
            // Takes effect at once here, where Unity destroys at the end of the frame; a destroyed
            // object leaves FindObjectsOfType straight away.
            obj.destroyed = true;
            if (obj is GameObject gameObject)
            {
                live.Remove(gameObject);
                foreach (var component in gameObject.components) component.destroyed = true;
            }
            if (obj is Component component2) component2.gameObject.components.Remove(component2);
        }

        /// <summary>A copy of a GameObject with copies of its components, placed where the original is.</summary>
        public static Object Instantiate(Object original)
        {
            // A component passed here throws, whereas Unity copies the component's whole object.
            var source = (GameObject)original;
            var copy = new GameObject(source.name + "(Clone)") { tag = source.tag };
            copy.transform.position = source.transform.position;
            copy.transform.localScale = source.transform.localScale;
            copy.transform.rotation = source.transform.rotation;
            foreach (var component in source.components)
            {
                if (component is Transform) continue;
                // A shallow copy: a field that pointed at a part of the original still points
                // there, whereas Unity points such references at the copy.
                var clone = (Component)component.MemberwiseClone();
                clone.gameObject = copy;
                copy.components.Add(clone);
            }
            return copy;
        }

        /// <summary>The live GameObjects of that type, or the components of that type on them, in the order made.</summary>
        public static Object[] FindObjectsOfType(Type type)
        {
            var found = new List<Object>();
            foreach (var gameObject in live)
            {
                if (type.IsInstanceOfType(gameObject)) found.Add(gameObject);
                foreach (var component in gameObject.components)
                    if (type.IsInstanceOfType(component)) found.Add(component);
            }
            return found.ToArray();
        }

        // As in Unity, a destroyed object compares equal to null.
        public static bool operator ==(Object a, Object b) =>
            ReferenceEquals(a, null) || a.destroyed ? ReferenceEquals(b, null) || b.destroyed : ReferenceEquals(a, b);

        public static bool operator !=(Object a, Object b) => !(a == b);

        public override bool Equals(object other) => other is Object obj && this == obj;

        public override int GetHashCode() => base.GetHashCode();

        public override string ToString() => name;
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            AddComponent(typeof(Transform));
            Register(this);
        }

        public string tag { get; set; } = "Untagged";

        public Transform transform => (Transform)components[0];

        public Animation animation => GetComponent<Animation>();

        public GUITexture guiTexture => GetComponent<GUITexture>();

        public Component AddComponent(Type type)
        {
            var component = (Component)Activator.CreateInstance(type, true);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public Component GetComponent(Type type) => components.Find(type.IsInstanceOfType);

        public T GetComponent<T>() => (T)(object)GetComponent(typeof(T));

        public T[] GetComponents<T>()
        {
            var found = new List<T>();
            foreach (var component in components)
                if (component is T t) found.Add(t);
            return found.ToArray();
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public override string name { get => gameObject.name; set => gameObject.name = value; }

        public Transform transform => gameObject.transform;

        public GUITexture guiTexture => GetComponent<GUITexture>();

        public GUIText guiText => GetComponent<GUIText>();

        public Animation animation => GetComponent<Animation>();

        public AudioSource audio => GetComponent<AudioSource>();

        public Rigidbody rigidbody => GetComponent<Rigidbody>();

        public Component GetComponent(Type type) => gameObject.GetComponent(type);

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        public T[] GetComponents<T>() => gameObject.GetComponents<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
    }

    public class Transform : Component
    {
        Transform parentTransform;

        public Vector3 localPosition { get; set; }

        public Vector3 position
        {
            // Only the parent's position is added; unlike Unity, the parent's rotation and scale
            // do not enter the world position.
            get => parentTransform == null ? localPosition : parentTransform.position + localPosition;
            set => localPosition = parentTransform == null ? value : value - parentTransform.position;
        }

        public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);

        public Quaternion rotation { get; set; } = Quaternion.identity;

        /// <summary>Setting the parent keeps the world position, as Unity does.</summary>
        public Transform parent
        {
            get => parentTransform;
            set
            {
                var world = position;
                parentTransform = value;
                position = world;
            }
        }

        public void Rotate(float xAngle, float yAngle, float zAngle) => rotation = rotation * Quaternion.Euler(xAngle, yAngle, zAngle);

        public override string ToString() => $"{name} (position {position}, scale {localScale}, rotation {rotation})";
    }
}
