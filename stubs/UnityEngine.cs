// A plain stand-in for the Unity engine, the script's host.
using System.Collections;
using System.Reflection;

namespace UnityEngine;

public record struct Vector3(float x, float y, float z);
public record struct Color(float r, float g, float b, float a);
public record struct Bounds(Vector3 size);
public class Sprite { public Bounds bounds; }
public class Transform { public Vector3 localScale; }

public class GameObject
{
    internal static List<GameObject> scene = new();
    internal List<Component> components = new();
    public string tag;
    public Transform transform = new();
    public GameObject() => scene.Add(this);
    public T AddComponent<T>() where T : Component, new() { var c = new T { gameObject = this }; components.Add(c); return c; }
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    public static GameObject[] FindGameObjectsWithTag(string tag) => scene.Where(g => g.tag == tag).ToArray();
}

public class Component
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
    public static implicit operator bool(Component c) => c != null;
}

public class Camera : Component { public float orthographicSize = 5; }
/// <summary>
/// Starts disabled here; Unity's renderers start enabled.
/// </summary>
public class Renderer : Component { public bool enabled; }
public class SpriteRenderer : Renderer { public Color color = new(1, 1, 1, 1); public Sprite sprite; }

public class MonoBehaviour : Component
{
    internal bool started;
    internal List<IEnumerator> coroutines = new();
    public void StartCoroutine(IEnumerator routine) { if (routine.MoveNext()) coroutines.Add(routine); }
}

public static class Screen { public static int width = 1920, height = 1080; }
public static class Mathf { public static float Clamp(float value, float min, float max) => Math.Clamp(value, min, max); }

public static class Time
{
    public static float deltaTime;

    public static void Frame(float seconds)
    {
        deltaTime = seconds;
        var behaviours = GameObject.scene.SelectMany(g => g.components).OfType<MonoBehaviour>().ToList();
        foreach (var b in behaviours) if (!b.started) { b.started = true; Call(b, "Start"); }
        behaviours.ForEach(b => b.coroutines.RemoveAll(routine => !routine.MoveNext()));
        behaviours.ForEach(b => Call(b, "LateUpdate"));
    }

    /// <summary>
    /// Unlike Unity, which calls these messages whatever their access, this finds only non-public
    /// ones, and Update is never called.
    /// </summary>
    static void Call(object b, string name) => b.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(b, null);
}
