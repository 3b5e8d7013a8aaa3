// A stand-in for the Unity engine, not the engine itself: objects, components and their messages,
// with only the members the game's scripts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public string name { get; set; }

        internal virtual bool Gone => destroyed;

        // Destroyed at once: from here on the object equals null and the engine calls it no more.
        public static void Destroy(Object obj)
        {
            if (obj is null || obj.destroyed) return;
            obj.destroyed = true;
            if (obj is GameObject gameObject) Host.objects.Remove(gameObject);
        }

        public static void DontDestroyOnLoad(Object target)
        {
            var gameObject = target as GameObject ?? (target as Component)?.gameObject;
            if (gameObject != null) gameObject.kept = true;
        }

        public static Object FindObjectOfType(Type type) =>
            Host.objects.Where(o => o.activeSelf).SelectMany(o => o.components)
                .FirstOrDefault(c => type.IsInstanceOfType(c) && !c.Gone);

        public static bool operator ==(Object x, Object y)
        {
            bool xNull = x is null || x.Gone, yNull = y is null || y.Gone;
            return xNull || yNull ? xNull && yNull : ReferenceEquals(x, y);
        }

        public static bool operator !=(Object x, Object y) => !(x == y);

        public static implicit operator bool(Object exists) => exists != null;

        public override bool Equals(object other) => other is Object o && this == o;

        public override int GetHashCode() => base.GetHashCode();
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool kept;

        public GameObject(string name)
        {
            this.name = name;
            Host.objects.Add(this);
        }

        public string tag { get; set; }

        public bool activeSelf { get; private set; } = true;

        public void SetActive(bool value) => activeSelf = value;

        public Component AddComponent(Type componentType)
        {
            var component = (Component)Activator.CreateInstance(componentType);
            component.gameObject = this;
            components.Add(component);
            if (activeSelf && component is MonoBehaviour behaviour) Host.Call(behaviour, "Awake");
            return component;
        }

        public T GetComponent<T>() => components.Where(c => !c.Gone).OfType<T>().FirstOrDefault();

        /// <summary>
        /// A tag that is not defined gives null here, and an untagged object has a null tag, unlike
        /// Unity, which throws on undefined tags and uses "Untagged".
        /// </summary>
        public static GameObject FindGameObjectWithTag(string tag) =>
            Host.objects.FirstOrDefault(o => o.activeSelf && o.tag == tag);

        // Calls the method of that name, whatever its access, on every script of the object.
        public void SendMessage(string methodName, object value = null)
        {
            // A script without the method is skipped silently, unlike Unity's default SendMessage,
            // which logs an error when no script receives the message.
            foreach (var behaviour in components.OfType<MonoBehaviour>().ToList())
                if (!behaviour.Gone) Host.Call(behaviour, methodName, value);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        internal override bool Gone => destroyed || gameObject.destroyed;

        // The old shortcut to the object's AudioSource.
        public AudioSource audio => GetComponent<AudioSource>();

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        public void SendMessage(string methodName, object value = null) => gameObject.SendMessage(methodName, value);
    }

    public class MonoBehaviour : Component
    {
        internal bool started;
    }
}
