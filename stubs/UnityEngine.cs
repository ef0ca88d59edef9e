// Stand-in for the Unity engine: what src/ and the example call.
global using Vector3 = System.Numerics.Vector3;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class GameObject
{
    static readonly List<GameObject> live = new();
    readonly List<Component> components = new();
    public string tag;
    public bool activeInHierarchy = true;
    public readonly Transform transform = new();

    public GameObject() => live.Add(this);

    /// <summary>
    /// Unity throws for a tag that is not defined; this stub returns null.
    /// </summary>
    public static GameObject FindGameObjectWithTag(string tag) => live.FindLast(g => g.tag == tag && g.activeInHierarchy);

    public void SetActive(bool value) => activeInHierarchy = value;

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    public T AddComponent<T>() where T : Component, new()
    {
        var component = new T { gameObject = this };
        components.Add(component);
        Call(component, "Awake");
        return component;
    }

    /// <summary>
    /// Unity logs an error when no MonoBehaviour has the method; this stub skips it silently and
    /// also calls components that are not MonoBehaviours.
    /// </summary>
    public void SendMessage(string methodName, object value = null) => components.ToList().ForEach(c => Call(c, methodName, value));

    static void Call(Component component, string methodName, object value = null) =>
        component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, value == null ? null : new[] { value });
}

public class Component
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class Behaviour : Component
{
    public bool enabled = true;
}

public class MonoBehaviour : Behaviour { }

public class Collider : Behaviour { }

public class Transform
{
    public Vector3 position;
    public Transform lookingAt;
    public void LookAt(Transform target) => lookingAt = target;
}

public class Animator : Behaviour
{
    public string played;
    public readonly List<string> triggers = new();
    public void Play(string stateName) => played = stateName;
    public void SetTrigger(string name) => triggers.Add(name);
}

public class AudioSource : Behaviour
{
    public bool isPlaying;
    public void Play() => isPlaying = true;
}
