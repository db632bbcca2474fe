// Unity stand-in: not the engine, only the UnityEngine types and members the game's scripts use,
// plus the host's part that Unity plays: creating objects, filling serialized fields, sending Awake and Update.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute
    {
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    public struct Color
    {
        public float r, g, b, a;
    }

    public static class Mathf
    {
        public static float Clamp(float value, float min, float max) => Math.Max(min, Math.Min(max, value));
    }

    // Kept in memory for the life of the process.
    public static class PlayerPrefs
    {
        private static readonly Dictionary<string, int> Ints = new Dictionary<string, int>();

        public static int GetInt(string key, int defaultValue) => Ints.TryGetValue(key, out var value) ? value : defaultValue;

        public static void SetInt(string key, int value) => Ints[key] = value;
    }

    public class Material
    {
    }

    public class Transform
    {
        public Vector3 position;
        public Vector3 localScale = new Vector3(1, 1, 1);
    }

    public class MonoBehaviour
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        // Host's part: fills a [SerializeField] field, as a scene loader does.
        public MonoBehaviour Fill(string field, object value)
        {
            GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(this, value);
            return this;
        }
    }

    public class GameObject
    {
        private readonly List<MonoBehaviour> _components = new List<MonoBehaviour>();

        public Transform transform { get; } = new Transform();

        public T AddComponent<T>() where T : MonoBehaviour, new()
        {
            // Unity runs Awake inside AddComponent. This stub runs nothing here, and Awake comes
            // only when the host sends it.
            var component = new T { gameObject = this };
            _components.Add(component);
            return component;
        }

        // Calls the named method, private too, on every component that has it.
        public void SendMessage(string methodName)
        {
            foreach (var component in _components)
            {
                component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes)?.Invoke(component, null);
            }
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text;
        public Color color = new Color { a = 1 };
    }
}
