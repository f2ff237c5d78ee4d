// Stand-in for Unity's object model (Object, GameObject, Component, Behaviour, MonoBehaviour, Debug
// and the inspector attributes): the members that src/ calls, and the scene's list of GameObjects.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        public override string ToString()
        {
            return name + " (" + GetType().FullName + ")";
        }

        /// <summary>
        /// Removes a GameObject from the scene, sending OnDestroy to its components that were
        /// awakened.
        /// </summary>
        public static void Destroy(Object obj)
        {
            var gameObject = obj as GameObject;
            if (gameObject == null || !GameObject.all.Remove(gameObject))
            {
                return;
            }

            foreach (var component in gameObject.components.ToArray())
            {
                if (component.awoken)
                {
                    component.Message("OnDestroy");
                }
            }
        }
    }


    public sealed class GameObject : Object
    {
        /// <summary>
        /// The GameObjects of the scene, in the order they were made.
        /// </summary>
        internal static readonly List<GameObject> all = new List<GameObject>();

        /// <summary>
        /// The first is always the Transform, or the RectTransform that replaced it.
        /// </summary>
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            activeSelf = true;
            AddComponent<Transform>();
            all.Add(this);
        }

        public bool activeSelf { get; private set; }

        public Transform transform
        {
            get { return (Transform)components[0]; }
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public T GetComponent<T>()
        {
            foreach (var component in components)
            {
                if (component is T)
                {
                    return (T)(object)component;
                }
            }

            return default(T);
        }

        Component AddComponent(Type type)
        {
            // The components that [RequireComponent] names come first, as in Unity; an abstract one
            // can't be made, so the host adds a concrete kind itself.
            foreach (RequireComponent require in type.GetCustomAttributes(typeof(RequireComponent), true))
            {
                if (!require.type.IsAbstract && components.Find(require.type.IsInstanceOfType) == null)
                {
                    AddComponent(require.type);
                }
            }

            var component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            // A UI object's RectTransform takes the place of its Transform.
            if (component is Transform && components.Count > 0)
            {
                components[0] = component;
            }
            else
            {
                components.Add(component);
            }

            return component;
        }
    }


    public class Component : Object
    {
        internal bool awoken;
        internal bool started;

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

        /// <summary>
        /// Calls the message of that name that this component's class declares, public or not,
        /// with no parameters, as Unity does.
        /// </summary>
        internal void Message(string methodName)
        {
            for (var type = GetType(); type != typeof(Component); type = type.BaseType)
            {
                var method = type.GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                if (method != null)
                {
                    method.Invoke(this, null);
                    return;
                }
            }
        }
    }


    public class Behaviour : Component
    {
    }


    public class MonoBehaviour : Behaviour
    {
        public static void print(object message)
        {
            Debug.Log(message);
        }
    }


    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }


    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute
    {
    }


    [AttributeUsage(AttributeTargets.Field)]
    public sealed class RangeAttribute : Attribute
    {
        public RangeAttribute(float min, float max)
        {
        }
    }


    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        internal readonly Type type;

        public RequireComponent(Type requiredComponent)
        {
            type = requiredComponent;
        }
    }


    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ExecuteInEditMode : Attribute
    {
    }
}
