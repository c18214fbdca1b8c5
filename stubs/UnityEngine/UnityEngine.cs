// Stand-in for the Unity engine, which can't be had here: only the members the game's scripts call, and what
// the example needs to play the engine's part. No rendering, physics or sound.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }

        public static void Destroy(Object obj)
        {
            // Removes a GameObject at once, while Unity waits for the end of the frame; a
            // component passed here is not a GameObject and nothing is removed, where Unity would
            // remove that component.
            SceneManager.objects.Remove(obj as GameObject);
        }

        /// <summary>
        /// A component passed here throws InvalidCastException, while Unity marks the component's
        /// GameObject.
        /// </summary>
        public static void DontDestroyOnLoad(Object target)
        {
            ((GameObject)target).dontDestroyOnLoad = true;
        }
    }

    public class GameObject : Object
    {
        readonly List<Component> components = new List<Component>();

        // A new object belongs to the scene now loaded.
        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            SceneManager.objects.Add(this);
        }

        public Transform transform { get; }
        public bool activeSelf { get; private set; } = true;
        public bool dontDestroyOnLoad { get; internal set; }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        // Calls the method by name on each script of the object, private ones too.
        public void SendMessage(string methodName, object value = null)
        {
            foreach (var script in components.OfType<MonoBehaviour>().ToList())
            {
                var method = script.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                method?.Invoke(script, method.GetParameters().Length == 0 ? null : new[] { value });
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour { }
    public class Collider : Component { }
    public class MeshRenderer : Behaviour { }
    public class Canvas : Behaviour { }
    public class AudioClip : Object { }

    public class Transform : Component
    {
        public Vector3 position { get; set; }
    }

    public class Camera : Behaviour
    {
        /// <summary>
        /// Any camera counts, the first one found; Unity takes the first enabled camera tagged
        /// MainCamera.
        /// </summary>
        public static Camera main => SceneManager.objects.Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null);
    }

    // Records what it plays and whether it is playing.
    public class AudioSource : Behaviour
    {
        public AudioClip clip { get; set; }
        public bool loop { get; set; }
        public float volume { get; set; } = 1;
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
        }

        public void Stop()
        {
            isPlaying = false;
        }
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

        public static float Distance(Vector3 a, Vector3 b)
        {
            float dx = a.x - b.x, dy = a.y - b.y, dz = a.z - b.z;
            return (float)Math.Sqrt(dx * dx + dy * dy + dz * dz);
        }
    }

    public enum KeyCode { Escape }

    // The keys and the mouse button down in this frame.
    public static class Input
    {
        public static readonly HashSet<string> keysDown = new HashSet<string>();
        public static bool leftButtonDown { get; set; }

        public static bool GetKeyDown(string name)
        {
            return keysDown.Contains(name);
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return keysDown.Contains(key.ToString().ToLowerInvariant());
        }

        public static bool GetMouseButtonDown(int button)
        {
            // Only the left button can report down here; Unity also reports buttons 1 and 2.
            return button == 0 && leftButtonDown;
        }
    }

    public static class Time
    {
        public static float deltaTime { get; set; }
    }

    public enum CursorLockMode { None }

    public static class Cursor
    {
        public static bool visible { get; set; }
        public static CursorLockMode lockState { get; set; }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class Application
    {
        public static bool quitCalled { get; set; }

        public static void Quit()
        {
            quitCalled = true;
        }
    }

    // Kept in memory; "" and 0 for a key never set.
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();

        public static void SetString(string key, string value)
        {
            prefs[key] = value;
        }

        public static string GetString(string key)
        {
            return prefs.TryGetValue(key, out var value) && value is string s ? s : "";
        }

        public static void SetFloat(string key, float value)
        {
            prefs[key] = value;
        }

        public static float GetFloat(string key)
        {
            return prefs.TryGetValue(key, out var value) && value is float f ? f : 0;
        }

        public static void DeleteAll()
        {
            prefs.Clear();
        }
    }
}
