// Stands in for the Unity engine: it writes what it would draw or play.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine;

public class Component
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
}

public class MonoBehaviour : Component
{
}

public class Transform
{
    public Vector3 position;
}

public class Camera : Component
{
    public static Camera main;
    /// <summary>
    /// Any camera becomes main as it wakes in this stub, unlike Unity, whose Camera.main is the
    /// first enabled camera tagged MainCamera.
    /// </summary>
    void Awake() { main = this; }
}

public class GameObject
{
    public Transform transform = new();
    readonly List<Component> components = new();

    public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

    public Component AddComponent(Type componentType)
    {
        var component = (Component)Activator.CreateInstance(componentType);
        component.gameObject = this;
        components.Add(component);
        Call(component, "Awake");
        return component;
    }

    // Calls the method, private ones too, on each component, as the engine does.
    public void SendMessage(string methodName)
    {
        foreach (var component in components.ToArray())
        {
            Call(component, methodName);
        }
    }

    /// <summary>
    /// A method that no component has is skipped silently in this stub, while Unity's SendMessage
    /// by default logs an error when nothing receives the message.
    /// </summary>
    static void Call(Component component, string methodName) =>
        component.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)?.Invoke(component, null);
}

public struct Vector3
{
    public static readonly Vector3 zero;
    public float x, y, z;
    public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
}

public struct Quaternion
{
    public static readonly Quaternion identity;
}

// Carries only a translation and a scale, all that the project uses.
public struct Matrix4x4
{
    Vector3 translation, scale;

    public static Matrix4x4 TRS(Vector3 pos, Quaternion q, Vector3 s) => new Matrix4x4 { translation = pos, scale = s };

    internal Rect Apply(Rect r) => new Rect(r.x * scale.x + translation.x, r.y * scale.y + translation.y, r.width * scale.x, r.height * scale.y);
}

public struct Rect
{
    public float x, y, width, height;
    public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
    public bool Contains(Vector3 point) => point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
}

public static class Screen
{
    /// <summary>
    /// These are plain settable fields in this stub, unlike Unity, where Screen.width and
    /// Screen.height are read-only.
    /// </summary>
    public static int width, height;
}

public class GUIStyle
{
    public string name;
}

public class GUISkin
{
    public string name;
    public GUIStyle GetStyle(string styleName) => new GUIStyle { name = styleName };
}

public static class GUI
{
    public static Matrix4x4 matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(1, 1, 1));
    public static GUISkin skin;
    // This frame's click in screen pixels, until a Button or Toggle takes it.
    public static Vector3? click;

    public static void Box(Rect position, string text) => Draw("Box", position, null, text);
    public static void Label(Rect position, string text, GUIStyle style = null) => Draw("Label", position, style, text);
    public static bool Button(Rect position, string text, GUIStyle style = null) => Clicked(Draw("Button", position, style, text));
    public static bool Toggle(Rect position, bool value, string text) => Clicked(Draw("Toggle", position, null, text)) != value;

    static Rect Draw(string kind, Rect position, GUIStyle style, string text)
    {
        Rect r = matrix.Apply(position);
        Console.WriteLine($"{kind} {r.x},{r.y} {r.width}x{r.height} {skin?.name} {style?.name} {text}".TrimEnd());
        return r;
    }

    static bool Clicked(Rect r)
    {
        if (click is Vector3 point && r.Contains(point))
        {
            click = null;
            return true;
        }
        return false;
    }
}

public enum RuntimePlatform { LinuxPlayer, Android }

public static class Application
{
    public static RuntimePlatform platform;
    /// <summary>
    /// Only prints the name in this stub; no scene is unloaded or loaded, unlike Unity.
    /// </summary>
    public static void LoadLevel(string name) => Console.WriteLine("LoadLevel " + name);
    public static void OpenURL(string url) => Console.WriteLine("OpenURL " + url);
}

public static class PlayerPrefs
{
    static readonly Dictionary<string, int> values = new();
    public static void SetInt(string key, int value) => values[key] = value;
    public static int GetInt(string key) => values.GetValueOrDefault(key);
}

public class AudioClip
{
    public string name;
}

public class AudioSource : Component
{
    public bool loop;
    public AudioClip clip;
    public void Play() => Console.WriteLine("Play " + clip.name);
    public void Stop() => Console.WriteLine("Stop " + clip.name);
    public static void PlayClipAtPoint(AudioClip clip, Vector3 position) => Console.WriteLine("PlayClipAtPoint " + clip.name);
}

public enum KeyCode { Escape }

public static class Input
{
    public static KeyCode? keyUp;
    public static bool GetKeyUp(KeyCode key) => keyUp == key;
}

// Reaches the stand-in class of that full name in place of a Java class.
public class AndroidJavaObject
{
    readonly object instance;
    public AndroidJavaObject(string className) => instance = Activator.CreateInstance(Type.GetType(className));
    public void Call(string methodName, params object[] args) => Call<object>(methodName, args);
    public T Call<T>(string methodName, params object[] args) => (T)instance.GetType().GetMethod(methodName).Invoke(instance, args);
}
