// A plain stand-in for the Unity engine, which these machines lack; it is not the engine. It holds
// only the members the scripts use and the engine's own part that runs them: the live objects,
// frames that call each script's Start and Update, the keys and the scene loads.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public enum KeyCode { Mouse0, Escape }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
    }

    public struct Quaternion
    {
        public float x, y, z, w;
    }

    public class GameObject
    {
        public string name;
        public bool activeSelf { get; private set; } = true;
        public readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
        }

        public Transform transform => GetComponent<Transform>();

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component => components.Find(c => c is T) as T;
    }

    public class Component
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        internal Component Copy() => (Component)MemberwiseClone();
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation;

        // The z axis turned by the rotation.
        public Vector3 forward => new Vector3(2 * (rotation.x * rotation.z + rotation.w * rotation.y),
            2 * (rotation.y * rotation.z - rotation.w * rotation.x), 1 - 2 * (rotation.x * rotation.x + rotation.y * rotation.y));
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
    }

    public class Collider : Component
    {
    }

    public class MonoBehaviour : Component
    {
        public bool enabled = true;

        // The clone gets a copy of each component of the original's object, field values kept.
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Component
        {
            GameObject clone = new GameObject(original.gameObject.name + "(Clone)");
            clone.components.Clear();
            foreach (Component component in original.gameObject.components)
            {
                Component copy = component.Copy();
                copy.gameObject = clone;
                clone.components.Add(copy);
            }
            clone.transform.position = position;
            clone.transform.rotation = rotation;
            World.objects.Add(clone);
            return (T)clone.components[original.gameObject.components.IndexOf(original)];
        }

        public static void Destroy(GameObject obj)
        {
            World.objects.Remove(obj);
        }
    }

    public static class Time
    {
        public static float deltaTime;
    }

    public static class Input
    {
        static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), pressed = new HashSet<KeyCode>(), released = new HashSet<KeyCode>();

        // The host presses or releases a key before a frame; pressed and released last that frame only.
        public static void SetKey(KeyCode key, bool down)
        {
            if (down ? held.Add(key) : held.Remove(key))
            {
                (down ? pressed : released).Add(key);
            }
        }

        public static bool GetKey(KeyCode key) => held.Contains(key);
        public static bool GetKeyDown(KeyCode key) => pressed.Contains(key);
        public static bool GetKeyUp(KeyCode key) => released.Contains(key);

        internal static void EndFrame()
        {
            pressed.Clear();
            released.Clear();
        }
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        public static int Range(int min, int max) => random.Next(min, max);
    }

    public static class Screen
    {
        public static int width = 1920, height = 1080;
        public static bool fullScreen = true;

        public static void SetResolution(int width, int height, bool fullscreen)
        {
            Screen.width = width;
            Screen.height = height;
            fullScreen = fullscreen;
        }
    }

    // The engine's own part: the live objects of the current scene and the frames that run them.
    public static class World
    {
        public static readonly List<GameObject> objects = new List<GameObject>();
        public static string scene;
        static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();

        // The named scene replaces the current one; the host builds its objects.
        public static void Load(string name)
        {
            objects.Clear();
            started.Clear();
            SceneManager.next = null;
            scene = name;
            SceneManager.build(name);
        }

        // A scene asked for since the last frame comes in first; then Start runs once on each enabled
        // script of each active object, then Update.
        public static void Frame(float deltaTime)
        {
            if (SceneManager.next is string name)
            {
                Load(name);
            }
            Time.deltaTime = deltaTime;
            foreach (string method in new[] { "Start", "Update" })
            {
                foreach (GameObject obj in objects.ToArray())
                {
                    foreach (Component component in obj.components.ToArray())
                    {
                        if (component is MonoBehaviour script && script.enabled && obj.activeSelf && objects.Contains(obj)
                            && (method == "Start" ? started.Add(script) : started.Contains(script)))
                        {
                            script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(script, null);
                        }
                    }
                }
            }
            Input.EndFrame();
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = "";
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // Set by the host: builds the objects of the named scene.
        public static Action<string> build;
        internal static string next;

        public static void LoadScene(string sceneName)
        {
            next = sceneName;
        }
    }
}
