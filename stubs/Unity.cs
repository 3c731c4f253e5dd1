// Stand-in for the Unity engine (UnityEngine, UnityEngine.UI): only what this object calls, no engine behind it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class GameObject
    {
        private readonly List<Component> _components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
        }

        public string name { get; }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            _components.Add(component);
            Call(component, "Awake");
            return component;
        }

        public T GetComponent<T>()
        {
            return _components.OfType<T>().FirstOrDefault();
        }

        /// <summary>
        /// A method no component has is skipped silently here, unlike Unity, which logs an error
        /// when a message has no receiver.
        /// </summary>
        public void SendMessage(string methodName)
        {
            foreach (var component in _components)
            {
                Call(component, methodName);
            }
        }

        private static void Call(Component component, string methodName)
        {
            component.GetType()
                .GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes)
                ?.Invoke(component, null);
        }
    }

    public class Component
    {
        public GameObject gameObject { get; internal set; }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        /// <summary>
        /// includeInactive is ignored and only this GameObject is searched, unlike Unity, which
        /// also searches the children.
        /// </summary>
        public T GetComponentInChildren<T>(bool includeInactive)
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class MonoBehaviour : Component
    {
    }

    public record struct Color(float r, float g, float b, float a);

    public enum LightShadows
    {
        None,
        Hard,
        Soft
    }

    public sealed class Light : Component
    {
        public float range { get; set; } = 10f;

        public float intensity { get; set; } = 1f;

        public Color color { get; set; } = new Color(1f, 1f, 1f, 1f);

        public LightShadows shadows { get; set; }

        public float shadowStrength { get; set; } = 1f;
    }

    public static class Mathf
    {
        public static float Abs(float f)
        {
            return Math.Abs(f);
        }
    }

    public static class Debug
    {
        public static void LogError(object message)
        {
            Console.Error.WriteLine(message);
        }
    }
}

namespace UnityEngine.UI
{
    public class CanvasScaler : MonoBehaviour
    {
    }

    public class GraphicRaycaster : MonoBehaviour
    {
    }

    public class Text : MonoBehaviour
    {
    }
}
