// Stand-in for the Unity engine: Object, GameObject and the component classes scripts build on.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public string name { get; set; }

        // As in Unity, a destroyed object compares equal to null.
        public static bool operator ==(Object a, Object b)
        {
            bool aIsNull = (object)a == null || a.destroyed;
            bool bIsNull = (object)b == null || b.destroyed;
            if (aIsNull || bIsNull)
            {
                return aIsNull && bIsNull;
            }
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public static implicit operator bool(Object exists)
        {
            return exists != null;
        }

        public override bool Equals(object other)
        {
            return ReferenceEquals(this, other);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Components are copied field by field and children are not copied, so references to the
        /// source's own objects still point at the source; Unity points such references at the
        /// clone.
        /// </summary>
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            GameObject source = original as GameObject ?? ((Component)(Object)original).gameObject;
            GameObject copy = new GameObject(source.name + "(Clone)");
            copy.tag = source.tag;
            copy.SetActive(source.activeSelf);
            foreach (Component component in source.components)
            {
                if (!(component is Transform))
                {
                    copy.Attach(component.Copy());
                }
            }
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            if (original is GameObject)
            {
                return copy as T;
            }
            return copy.components.Find(c => c.GetType() == original.GetType()) as T;
        }

        public static void Destroy(Object obj)
        {
            Destroy(obj, 0f);
        }

        public static void Destroy(Object obj, float t)
        {
            Engine.destroys.Add((obj, Time.time + t));
        }

        /// <summary>
        /// Only a GameObject is accepted here; Unity also takes a component and keeps that
        /// component's object.
        /// </summary>
        public static void DontDestroyOnLoad(Object target)
        {
            ((GameObject)target).keptOnLoad = true;
        }

        internal virtual void Kill()
        {
            destroyed = true;
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool keptOnLoad;

        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public string tag { get; set; } = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; private set; }

        public void SetActive(bool value)
        {
            activeSelf = value;
            // As in Unity, an object that goes inactive stops its sounds.
            if (!value)
            {
                foreach (AudioSource source in GetComponents<AudioSource>())
                {
                    source.Stop();
                }
            }
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type componentType)
        {
            return Attach((Component)Activator.CreateInstance(componentType));
        }

        internal Component Attach(Component component)
        {
            component.gameObject = this;
            if (component is Transform replacement)
            {
                // A RectTransform takes the place of the plain Transform, keeping where it was.
                if (transform != null)
                {
                    replacement.position = transform.position;
                    replacement.rotation = transform.rotation;
                    replacement.SetParent(transform.parent);
                    components.Remove(transform);
                }
                transform = replacement;
            }
            components.Add(component);
            return component;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public T[] GetComponents<T>()
        {
            return components.OfType<T>().ToArray();
        }

        public void SendMessage(string methodName, object value = null)
        {
            // As in Unity, an inactive object receives no messages.
            if (!activeSelf)
            {
                return;
            }
            foreach (Component component in components.ToArray())
            {
                // An object with no method of that name stays silent here, while Unity by default
                // logs an error for a message with no receiver.
                component.Call(methodName, value);
            }
        }

        internal override void Kill()
        {
            base.Kill();
            foreach (Component component in components)
            {
                // A destroyed component stays in its object's list here, so GetComponent still
                // finds it; Unity removes it.
                component.Kill();
            }
            Engine.objects.Remove(this);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        internal Component Copy()
        {
            Component copy = (Component)MemberwiseClone();
            if (copy is MonoBehaviour behaviour)
            {
                behaviour.awoken = behaviour.started = false;
            }
            return copy;
        }

        // Calls a method by name, private too, with the value where it takes one.
        internal void Call(string methodName, object value = null)
        {
            MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method != null)
            {
                object[] arguments = method.GetParameters().Length == 0 ? null : new[] { value };
                method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, arguments, null);
            }
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool awoken;
        internal bool started;

        public void StartCoroutine(IEnumerator routine)
        {
            Engine.Resume(this, routine);
        }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            StartCoroutine(Repeat(methodName, time, repeatRate));
        }

        IEnumerator Repeat(string methodName, float time, float repeatRate)
        {
            yield return new WaitForSeconds(time);
            while (true)
            {
                Call(methodName);
                yield return new WaitForSeconds(repeatRate);
            }
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }
}
