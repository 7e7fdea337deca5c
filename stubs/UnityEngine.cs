// A plain stand-in for the Unity engine, which these machines lack.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public record struct Vector2(float x, float y)
{
    public static Vector2 right => new(1, 0);
    public static Vector2 up => new(0, 1);
    public static Vector2 operator +(Vector2 a, Vector2 b) => new(a.x + b.x, a.y + b.y);
    public static Vector2 operator -(Vector2 a, Vector2 b) => new(a.x - b.x, a.y - b.y);
    public static Vector2 operator *(Vector2 a, float k) => new(a.x * k, a.y * k);
    public static Vector2 Lerp(Vector2 a, Vector2 b, float t) => Vector3.Lerp(a, b, t);
    public static implicit operator Vector2(Vector3 v) => new(v.x, v.y);
    public static implicit operator Vector3(Vector2 v) => new(v.x, v.y, 0);
}

public record struct Vector3(float x, float y, float z)
{
    public static Vector3 back => new(0, 0, -1);
    public float magnitude => MathF.Sqrt(x * x + y * y + z * z);
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator -(Vector3 a, Vector3 b) => new(a.x - b.x, a.y - b.y, a.z - b.z);
    public static Vector3 operator *(Vector3 a, float k) => new(a.x * k, a.y * k, a.z * k);
    public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => a + (b - a) * Math.Clamp(t, 0, 1);
}

public struct Quaternion { public static Quaternion identity => default; }

public record struct Color(float r, float g, float b);

public enum KeyCode { C, Escape, Space, Alpha1, Alpha2, UpArrow, DownArrow, RightArrow, LeftArrow, Mouse0, Mouse1 }

public static class Input
{
    static HashSet<KeyCode> held = new(), before = new();
    public static Vector3 mousePosition;

    public static void Hold(params IEnumerable<KeyCode> keys)
    {
        before = held;
        held = new(keys);
    }

    public static bool GetKey(KeyCode key) => held.Contains(key);
    public static bool GetKeyDown(KeyCode key) => held.Contains(key) && !before.Contains(key);
    public static bool GetKeyDown(string name) => GetKeyDown(Enum.Parse<KeyCode>(name, true));
    public static bool GetMouseButtonDown(int button) => GetKeyDown(KeyCode.Mouse0 + button);
    public static bool GetMouseButtonUp(int button) => before.Contains(KeyCode.Mouse0 + button) && !GetKey(KeyCode.Mouse0 + button);

    /// <summary>
    /// GetAxis gives a raw -1, 0 or 1 from the arrow keys and reads any name but "Horizontal" as
    /// vertical, while Unity smooths keyboard axes and rejects undefined axis names.
    /// </summary>
    public static float GetAxis(string axis) => axis == "Horizontal" ? Axis(KeyCode.LeftArrow, KeyCode.RightArrow) : Axis(KeyCode.DownArrow, KeyCode.UpArrow);
    static float Axis(KeyCode minus, KeyCode plus) => (GetKey(plus) ? 1 : 0) - (GetKey(minus) ? 1 : 0);
}

public static class Time
{
    public static float timeScale = 1;
}

public static class Random
{
    public static float RandomRange(float min, float max) => min + (float)System.Random.Shared.NextDouble() * (max - min);
}

public class Object
{
    /// <summary>
    /// Instantiate returns nothing here, while Unity returns the clone.
    /// </summary>
    public static void Instantiate(GameObject original, Vector3 position, Quaternion rotation)
    {
        var copy = new GameObject(original.name + "(Clone)");
        copy.transform.position = position;
        foreach (var component in original.components)
        {
            var clone = (Component)component.MemberwiseClone();
            clone.gameObject = copy;
            copy.components.Add(clone);
        }
        GameObject.all.Add(copy);
    }
}

public class Component : Object
{
    public GameObject gameObject;
    internal bool started;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.components.OfType<T>().FirstOrDefault();
}

public class MonoBehaviour : Component { }

public class Transform
{
    public Vector3 position;
}

public class Rigidbody2D : Component
{
    public Vector2 velocity;
    Vector2 force;

    public void AddForce(Vector2 push) => force += push;

    /// <summary>
    /// Step applies no gravity, mass or drag, unlike Unity's Rigidbody2D, which falls under gravity
    /// by default.
    /// </summary>
    internal void Step()
    {
        velocity += force * 0.02f;
        force = default;
        transform.position += (Vector3)(velocity * 0.02f);
    }
}

public class Camera : Component
{
    public static Camera main;
    public Color backgroundColor;

    public Vector3 ScreenToWorldPoint(Vector3 point) => transform.position + new Vector3((point.x - 400) / 60, (point.y - 300) / 60, point.z);
}

public class GameObject : Object
{
    public static List<GameObject> all = new();
    public string name;
    public Transform transform = new();
    internal List<Component> components = new();

    public GameObject(string name) => this.name = name;

    public T AddComponent<T>() where T : Component, new()
    {
        var component = new T { gameObject = this };
        components.Add(component);
        return component;
    }

    public static void Frame()
    {
        var play = all.SelectMany(o => o.components).ToList();
        foreach (var component in play.Where(c => !c.started))
        {
            component.started = true;
            Call(component, "Start");
        }
        if (Time.timeScale > 0)
        {
            play.ForEach(c => Call(c, "FixedUpdate"));
            play.OfType<Rigidbody2D>().ToList().ForEach(r => r.Step());
        }
        if (Input.GetMouseButtonDown(0))
        {
            var mouse = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            play.Where(c => float.Hypot(c.transform.position.x - mouse.x, c.transform.position.y - mouse.y) <= 0.5f).ToList().ForEach(c => Call(c, "OnMouseDown"));
        }
        play.ForEach(c => Call(c, "Update"));
    }

    /// <summary>
    /// Only non-public instance methods are found, so a public Start or Update never runs, while
    /// Unity calls these messages whatever their access.
    /// </summary>
    static void Call(Component component, string method) => component.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(component, null);
}
