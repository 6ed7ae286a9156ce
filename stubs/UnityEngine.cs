// Stand-in for the Unity engine, just the members src/ calls: no renderer, audio device or clock, so animator changes and sounds are printed.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
namespace UnityEngine;

public class Object
{
    public string name;
    /// <summary>
    /// Rotation is ignored, unlike Unity, which applies it to the copy.
    /// </summary>
    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
    {
        var copy = original.Copy();
        copy.name += "(Clone)";
        copy.transform.position = position;
        return copy;
    }
    /// <summary>
    /// Only detaches the object from its parent, at once and ignoring t; Unity destroys it after t
    /// seconds.
    /// </summary>
    public static void Destroy(GameObject obj, float t) => obj?.transform.SetParent(null);
}

public class GameObject : Object
{
    public Transform transform;
    List<Component> components = new();
    public GameObject(string name)
    {
        this.name = name;
        transform = AddComponent<Transform>();
    }
    public T AddComponent<T>() where T : Component, new()
    {
        var c = new T { gameObject = this };
        components.Add(c);
        return c;
    }
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    public T GetComponentInChildren<T>() => components.OfType<T>().Concat(transform.children.Select(c => c.gameObject.GetComponentInChildren<T>())).FirstOrDefault(c => c != null);
    public void SendMessage(string method)
    {
        foreach (var c in components)
            c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(c, null);
    }
    internal GameObject Copy()
    {
        var copy = new GameObject(name);
        foreach (var c in components.Skip(1))
            copy.components.Add(c.CopyTo(copy));
        foreach (var child in transform.children)
            child.gameObject.Copy().transform.SetParent(copy.transform);
        return copy;
    }
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
    internal Component CopyTo(GameObject owner)
    {
        var c = (Component)MemberwiseClone();
        c.gameObject = owner;
        return c;
    }
}

public class MonoBehaviour : Component
{
    public bool enabled = true;
    /// <summary>
    /// Runs the routine only up to its first yield; Unity resumes it on later frames.
    /// </summary>
    public void StartCoroutine(IEnumerator routine) => routine.MoveNext();
}

public class Transform : Component
{
    public Vector3 position, localScale;
    Transform parent;
    internal List<Transform> children = new();
    public void SetParent(Transform p)
    {
        parent?.children.Remove(this);
        parent = p;
        p?.children.Add(this);
    }
    public Transform Find(string name) => children.Find(c => c.gameObject.name == name);
}

public class Animator : Component
{
    Dictionary<string, bool> bools = new();
    public void SetBool(string name, bool value)
    {
        bools[name] = value;
        Console.WriteLine($"{gameObject.name}: {name} = {value}");
    }
    public bool GetBool(string name) => bools.GetValueOrDefault(name);
    /// <summary>
    /// Always gives a length of zero; Unity reports the length of the playing state.
    /// </summary>
    public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layer) => new();
}

public record struct AnimatorStateInfo(float length);

public class AudioSource : Component
{
    public AudioClip clip;
    public void Play() => Console.WriteLine($"{gameObject.name} plays {clip.name}");
}

public class AudioClip : Object { }

public static class Debug
{
    public static void Log(object message) => Console.WriteLine(message);
}

public record struct Vector3(float x, float y, float z);

public struct Quaternion
{
    public static Quaternion identity;
}

public struct Ray { }

public class Camera : Component
{
    public static Camera main;
    public Ray ScreenPointToRay(Vector3 position) => new();
}

public static class Input
{
    public static Vector3 mousePosition;
    public static bool mouseDown;
    public static bool GetMouseButtonDown(int button) => button == 0 && mouseDown;
}

public record WaitForSeconds(float seconds);
