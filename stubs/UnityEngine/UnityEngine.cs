// Stand-in for the Unity engine: only what the game's scripts and the example call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public struct Vector2
{
    public float x, y;
    public Vector2(float x, float y) { this.x = x; this.y = y; }
    public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
    public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
    public override string ToString() => $"({x}, {y})";
}

public struct Vector3
{
    public float x, y, z;
    public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
    public static Vector3 operator *(Vector3 v, float f) => new Vector3(v.x * f, v.y * f, v.z * f);
    public override string ToString() => $"({x}, {y}, {z})";
}

public class SerializeField : Attribute { }

public static class Debug
{
    public static void Log(object message) => Console.WriteLine(message);
}

// The input device too: the example and the tests set the axes.
public static class Input
{
    static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
    public static float GetAxis(string axisName) => axes.GetValueOrDefault(axisName);
    public static void SetAxis(string axisName, float value) => axes[axisName] = value;
}

// The example sets the frame time; physics steps at Unity's default 0.02 s.
public static class Time
{
    public static float deltaTime = 0.02f, fixedDeltaTime = 0.02f;
}

public class Object
{
    public static void Destroy(GameObject obj) => GameObject.scene.Remove(obj);
}

public class GameObject : Object
{
    // The scene's objects; a new scene clears it.
    public static readonly List<GameObject> scene = new List<GameObject>();
    readonly List<Component> components = new List<Component>();
    public string name, tag = "Untagged";
    public readonly Transform transform;

    public GameObject(string name)
    {
        this.name = name;
        transform = AddComponent<Transform>();
        scene.Add(this);
    }

    public static GameObject Find(string name) => scene.Find(o => o.name == name);

    public T AddComponent<T>() where T : Component, new()
    {
        var component = new T { gameObject = this };
        components.Add(component);
        return component;
    }

    public T GetComponent<T>() where T : class => components.OfType<T>().FirstOrDefault();

    // Calls the named method, private ones too, on each component, as the engine does.
    public void SendMessage(string methodName, object value = null)
    {
        foreach (var component in components)
        {
            var method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            method?.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
        }
    }
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public string tag => gameObject.tag;
    public T GetComponent<T>() where T : class => gameObject.GetComponent<T>();

    public T GetComponentInChildren<T>() where T : class =>
        GetComponent<T>() ?? GameObject.scene.Where(o => o.transform.parent == transform)
            .Select(o => o.transform.GetComponentInChildren<T>()).FirstOrDefault(c => c != null);

    public T GetComponentInParent<T>() where T : class =>
        GetComponent<T>() ?? transform.parent?.GetComponentInParent<T>();
}

// Rotation is not modelled: up is always (0, 1, 0).
public class Transform : Component
{
    public Vector3 position, localScale = new Vector3(1, 1, 1);
    public Transform parent;
    public Vector3 up => new Vector3(0, 1, 0);
}

public class MonoBehaviour : Component { }

public class Collider2D : Component { }

public class SpriteRenderer : Component { public bool flipX; }

// Velocity only; a force acts for one physics step on a mass of 1.
public class Rigidbody2D : Component
{
    public Vector2 velocity;
    public void AddForce(Vector2 force) => velocity = new Vector2(velocity.x + force.x * Time.fixedDeltaTime, velocity.y + force.y * Time.fixedDeltaTime);
}
