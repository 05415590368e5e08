// A plain stand-in for the Unity engine: the members that the scripts in src/ and the host call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using N = System.Numerics.Vector3;

namespace UnityEngine;

public class MonoBehaviour
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class GameObject
{
    public string name, tag;
    public bool activeSelf = true;
    public Transform transform = new();
    List<MonoBehaviour> components = new();

    public GameObject(string name) => this.name = name;

    public void SetActive(bool value) => activeSelf = value;

    public T AddComponent<T>() where T : MonoBehaviour, new()
    {
        components.Add(new T { gameObject = this });
        return (T)components.Last();
    }

    public T[] GetComponents<T>() => components.OfType<T>().ToArray();

    public T GetComponent<T>() => GetComponents<T>().FirstOrDefault();

    // Private methods too, as Unity does.
    public void SendMessage(string methodName, object value = null)
    {
        foreach (var script in components)
        {
            var method = script.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            method?.Invoke(script, value == null ? null : new[] { value });
        }
    }
}

public class Transform
{
    public Vector3 position;
    public Vector3 localScale = new(1, 1, 1);
}

public struct Vector2
{
    public float x, y;

    public Vector2(float x, float y) => (this.x, this.y) = (x, y);

    public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);

    public override string ToString() => $"({x:0.###}, {y:0.###})";
}

public struct Vector3
{
    public float x, y, z;

    public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);

    // Turns by t of the angle toward b; the length moves by t of the difference.
    public static Vector3 Slerp(Vector3 a, Vector3 b, float t)
    {
        t = Math.Clamp(t, 0, 1);
        N from = new N(a.x, a.y, a.z), to = new N(b.x, b.y, b.z), v = N.Lerp(from, to, t), side = N.Cross(N.Cross(from, to), from);
        if (side.Length() > 1e-6f)
        {
            float angle = MathF.Acos(Math.Clamp(N.Dot(from, to) / from.Length() / to.Length(), -1, 1)) * t;
            v = (N.Normalize(from) * MathF.Cos(angle) + N.Normalize(side) * MathF.Sin(angle)) * float.Lerp(from.Length(), to.Length(), t);
        }
        return new Vector3(v.X, v.Y, v.Z);
    }

    public override string ToString() => $"({x:0.###}, {y:0.###}, {z:0.###})";
}

/// <summary>
/// Nothing pulls this body down, unlike Unity's Rigidbody2D, which falls under gravity by default.
/// </summary>
public class Rigidbody2D : MonoBehaviour
{
    public Vector2 velocity;

    // Mass 1: the force works over one physics step.
    public void AddForce(Vector2 force) => velocity = new Vector2(velocity.x + force.x * Time.deltaTime, velocity.y + force.y * Time.deltaTime);
}

public class AudioSource : MonoBehaviour
{
    public bool mute, isPlaying;

    public void Play() => isPlaying = true;
}

public class Collision2D
{
    public GameObject gameObject;
}

public enum KeyCode
{
    Space,
    Escape
}

public static class Input
{
    public static KeyCode? keyDown;
    public static float horizontal;

    public static bool GetKeyDown(KeyCode key) => keyDown == key;

    public static float GetAxisRaw(string axisName) => axisName == "Horizontal" ? horizontal : 0;
}

public static class Time
{
    public static float timeScale = 1;
    /// <summary>
    /// This stays at 0.02 even when timeScale is 0, unlike Unity, where deltaTime scales with
    /// timeScale.
    /// </summary>
    public static float deltaTime => 0.02f;
}

public static class Application
{
    public static int targetFrameRate;
    public static bool quit;

    /// <summary>
    /// This only sets the flag that the host loop reads, where Unity closes the running
    /// application.
    /// </summary>
    public static void Quit() => quit = true;
}
