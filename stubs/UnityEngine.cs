// Stand-in for the Unity engine: only the members that src/Main/Block.cs uses.
using System;

namespace UnityEngine;

/// <summary>
/// Imitates the Unity members the block script uses, with input, screen size and quitting held in
/// static fields.
/// </summary>
public class SerializeField : Attribute { }
public class MonoBehaviour { public GameObject gameObject; }
public class Transform { public Vector3 position; }
public class Material { public Color color; }
public class Renderer { public Material material = new(); }
public class SpriteRenderer : Renderer { }

public class GameObject
{
    public string name;
    public Transform transform = new();
    private object[] components;

    public GameObject(string name, params Type[] types)
    {
        this.name = name;
        components = Array.ConvertAll(types, Activator.CreateInstance);
        foreach (var c in components) if (c is MonoBehaviour m) m.gameObject = this;
    }

    public T GetComponent<T>() => (T)Array.Find(components, c => c is T);
}

public record struct Color(float r, float g, float b) { public static Color white => new(1, 1, 1); }
public record struct Vector3(float x, float y, float z);
public record struct Vector2(float x, float y)
{
    public static implicit operator Vector3(Vector2 v) => new(v.x, v.y, 0);
}

public static class Mathf
{
    public static float Abs(float f) => Math.Abs(f);
    public static float Clamp(float value, float min, float max) => Math.Clamp(value, min, max);
}

public enum KeyCode { Escape, Mouse0 }

public static class Input
{
    public static Vector3 mousePosition;
    public static KeyCode? keyDown, keyUp;
    public static bool GetKeyDown(KeyCode key) => keyDown == key;
    public static bool GetKeyUp(KeyCode key) => keyUp == key;
}

/// <summary>
/// Fixed at 1920 by 1080, unlike Unity, which reports the real screen size.
/// </summary>
public static class Screen { public static int width = 1920, height = 1080; }

public static class Debug { public static void Log(object message) => Console.WriteLine(message); }

public static class Application
{
    public static bool isQuitting;
    public static void Quit() => isQuitting = true;
}
