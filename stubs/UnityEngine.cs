// Stand-in for the Unity engine: only the members src/Scripts call, a plain frame loop
// (Scene.Frame) for Unity's player loop and 2D physics, and no renderer.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class SerializeField : Attribute
{
}

public enum KeyCode
{
    Space
}

public struct Quaternion
{
    public static Quaternion identity;
}

public struct Vector2
{
    public float x, y;
    public Vector2(float x, float y) => (this.x, this.y) = (x, y);
    public static Vector2 up => new Vector2(0, 1);
    public float sqrMagnitude => x * x + y * y;
    public Vector2 normalized => sqrMagnitude > 0 ? this * (1 / MathF.Sqrt(sqrMagnitude)) : this;
    public static Vector2 operator *(Vector2 v, float d) => new Vector2(v.x * d, v.y * d);
    public static Vector2 operator -(Vector2 a, Vector2 b) => new Vector2(a.x - b.x, a.y - b.y);
}

public static class Mathf
{
    public static float Clamp(float value, float min, float max) => Math.Clamp(value, min, max);
}

public static class Time
{
    // A double, as in Unity: no float drift.
    internal static double seconds;
    public static float time { get => (float)seconds; set => seconds = value; }
    /// <summary>
    /// This stub uses a fixed 0.02, whereas in Unity deltaTime is a property that changes with each
    /// frame's real duration.
    /// </summary>
    public const float deltaTime = 0.02f;
}

public static class Input
{
    public static Dictionary<string, float> axes = new();
    public static HashSet<KeyCode> keys = new();
    /// <summary>
    /// Returns the set value with no smoothing, and 0 for an axis that was never set; Unity smooths
    /// keyboard axes and throws for an undefined axis.
    /// </summary>
    public static float GetAxis(string axisName) => axes.GetValueOrDefault(axisName);
    public static bool GetKey(KeyCode key) => keys.Contains(key);
}

public class Transform
{
    public Vector2 position;
    public void Translate(Vector2 v) => position = new Vector2(position.x + v.x, position.y + v.y);
}

public class GameObject
{
    public string tag;
    public Transform transform = new();
    public List<Component> components = new();
    public GameObject(string tag, Vector2 position) => (this.tag, transform.position) = (tag, position);
    public T AddComponent<T>() where T : Component, new() => Add(new T());
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    public static GameObject FindWithTag(string tag) => Scene.objects.Find(o => o.tag == tag);
    public static implicit operator bool(GameObject o) => Scene.objects.Contains(o);

    internal T Add<T>(T component) where T : Component
    {
        component.gameObject = this;
        components.Add(component);
        return component;
    }
}

public class Component
{
    public GameObject gameObject;
    internal bool started;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
    public bool CompareTag(string tag) => gameObject.tag == tag;
    public static void Destroy(GameObject obj) => Scene.destroyed.Add(obj);

    public static GameObject Instantiate(GameObject original, Vector2 position, Quaternion rotation)
    {
        GameObject copy = new GameObject(original.tag, position);
        original.components.ForEach(c => copy.Add((Component)c.MemberwiseClone()));
        Scene.objects.Add(copy);
        return copy;
    }

    internal void Call(string message, params object[] args) =>
        GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(this, args);
}

public class MonoBehaviour : Component
{
}

public class Collider2D : Component
{
    public float radius;
}

public static class Scene
{
    public static List<GameObject> objects = new();
    public static HashSet<GameObject> destroyed = new();

    public static void Frame()
    {
        List<Component> components = objects.SelectMany(o => o.components).ToList();
        foreach (Component c in components.Where(c => !c.started))
        {
            c.started = true;
            c.Call("Start");
        }
        components.ForEach(c => c.Call("Update"));
        List<Collider2D> colliders = components.OfType<Collider2D>().ToList();
        foreach (Collider2D a in colliders)
        {
            foreach (Collider2D b in colliders.Where(b => b != a && (a.transform.position - b.transform.position).sqrMagnitude < (a.radius + b.radius) * (a.radius + b.radius)))
            {
                // This is called on every frame that the two circles overlap, whereas Unity sends
                // OnTriggerEnter2D only on the frame that contact begins.
                a.gameObject.components.ForEach(c => c.Call("OnTriggerEnter2D", b));
            }
        }
        objects.RemoveAll(destroyed.Contains);
        destroyed.Clear();
        Time.seconds += 0.02;
    }
}
