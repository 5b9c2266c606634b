// Stand-in for the Unity engine, not the engine itself: only the members that src/ and the example
// call, so the scripts build and run on the .NET SDK.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Component
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }

        public T GetComponent<T>() where T : class
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class MonoBehaviour : Component
    {
    }

    public class Transform : Component
    {
        public Transform parent;
    }

    public sealed class GameObject
    {
        public string name;
        public Transform transform;
        private bool active = true;
        private List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
        }

        public bool activeSelf { get { return active; } }

        // Awake, then OnEnable when the object is active, as the engine does
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            Call(component, "Awake", null);
            if (active)
                Call(component, "OnEnable", null);
            return component;
        }

        public T GetComponent<T>() where T : class
        {
            foreach (Component component in components)
            {
                if (component is T found)
                    return found;
            }
            return null;
        }

        public void SetActive(bool value)
        {
            if (active == value)
                return;
            active = value;
            SendMessage(value ? "OnEnable" : "OnDisable");
        }

        // Calls the named method, private ones too, on every component that has it
        public void SendMessage(string methodName, object value = null)
        {
            foreach (Component component in components.ToArray())
                Call(component, methodName, value);
        }

        static private void Call(Component component, string methodName, object value)
        {
            MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method == null)
                return;
            object result = method.Invoke(component, method.GetParameters().Length == 0 ? null : new object[] { value });
            // A coroutine runs to its end; each request it waits on is answered meanwhile
            if (result is IEnumerator routine)
            {
                while (routine.MoveNext())
                    (routine.Current as AsyncOperation)?.answer();
            }
        }

        static public implicit operator bool(GameObject obj)
        {
            return obj != null;
        }
    }

    public struct Color
    {
        public float r, g, b, a;

        static public Color white { get { return new Color { r = 1f, g = 1f, b = 1f, a = 1f }; } }
        static public Color green { get { return new Color { g = 1f, a = 1f }; } }
    }

    public struct Color32
    {
    }

    public class Sprite
    {
    }

    public class Texture
    {
    }

    public class Material
    {
        public Texture mainTexture;
    }

    public enum UserAuthorization
    {
        WebCam
    }

    // A request the user answers later
    public class AsyncOperation
    {
        internal Action answer;
    }

    static public class Application
    {
        static public bool authorized;                      // The user said yes; a test may take it back

        static public void OpenURL(string url)
        {
            Console.WriteLine("open " + url);
        }

        // The user says yes when the answer comes
        static public AsyncOperation RequestUserAuthorization(UserAuthorization mode)
        {
            return new AsyncOperation { answer = () => authorized = true };
        }

        static public bool HasUserAuthorization(UserAuthorization mode)
        {
            return authorized;
        }
    }

    public struct WebCamDevice
    {
        public string name;
    }

    public class WebCamTexture : Texture
    {
        // Back then front camera; a test may set others
        static public WebCamDevice[] devices = { new WebCamDevice { name = "back" }, new WebCamDevice { name = "front" } };
        public string deviceName;
        public bool isPlaying { get; private set; }

        // An empty device name means the first device
        public WebCamTexture(string deviceName, int requestedWidth, int requestedHeight, int requestedFPS)
        {
            this.deviceName = string.IsNullOrEmpty(deviceName) && devices.Length > 0 ? devices[0].name : deviceName;
        }

        // Plays only a device that is there
        public void Play()
        {
            isPlaying = Array.Exists(devices, device => device.name == deviceName);
        }

        public void Stop()
        {
            isPlaying = false;
        }
    }

    public class ParticleSystem : Component
    {
        public float time;

        public void Simulate(float t, bool withChildren, bool restart)
        {
            time = restart ? t : time + t;
        }
    }

    public class ParticleSystemRenderer : Component
    {
        public int sortingOrder;
    }

    static public class Time
    {
        static public float timeScale = 1f;
        static public float unscaledDeltaTime;
    }
}
