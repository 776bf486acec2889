// Stand-in for the Unity engine, written from the scripts' calls: a frame only steps coroutines.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public static class Engine
{
    internal static readonly List<IEnumerator> routines = new();

    public static void Frame(float deltaTime)
    {
        Time.time += deltaTime;
        Time.deltaTime = deltaTime;
        foreach (IEnumerator routine in routines.ToArray())
            if (routines.Contains(routine) && !routine.MoveNext()) routines.Remove(routine);
    }

    public static void Unload() => routines.Clear();
}

public class MonoBehaviour
{
    readonly Dictionary<string, IEnumerator> invokes = new();
    public Transform transform;

    public void StartCoroutine(IEnumerator routine)
    {
        if (routine.MoveNext()) Engine.routines.Add(routine);
    }

    public void InvokeRepeating(string methodName, float time, float repeatRate) =>
        StartCoroutine(invokes[methodName] = Repeat(methodName, time, repeatRate));

    /// <summary>
    /// An unknown method name throws here, unlike Unity, which then cancels nothing.
    /// </summary>
    public void CancelInvoke(string methodName) => Engine.routines.Remove(invokes[methodName]);

    /// <summary>
    /// Copies only the components, shallowly, onto a new object, while Unity clones the whole
    /// object with its children.
    /// </summary>
    public static GameObject Instantiate(GameObject original, Transform parent)
    {
        GameObject copy = new GameObject();
        foreach (MonoBehaviour behaviour in original.behaviours) copy.Add((MonoBehaviour)behaviour.MemberwiseClone());
        parent.children.Add(copy);
        return copy;
    }

    internal IEnumerator Life()
    {
        Send("Awake");
        Send("OnEnable");
        Send("Start");
        for (;;)
        {
            Send("Update");
            yield return null;
        }
    }

    IEnumerator Repeat(string methodName, float time, float repeatRate)
    {
        for (float next = Time.time + time; ; next += repeatRate)
        {
            while (Time.time < next) yield return null;
            Send(methodName);
        }
    }

    void Send(string message) =>
        GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);
}

public class GameObject
{
    public readonly Transform transform = new();
    internal readonly List<MonoBehaviour> behaviours = new();

    public T GetComponent<T>() => behaviours.OfType<T>().FirstOrDefault();

    public T AddComponent<T>() where T : MonoBehaviour, new() => (T)Add(new T());

    internal MonoBehaviour Add(MonoBehaviour behaviour)
    {
        behaviour.transform = transform;
        behaviours.Add(behaviour);
        Engine.routines.Add(behaviour.Life());
        return behaviour;
    }
}

public class Transform { public readonly List<GameObject> children = new(); }

public record struct Color(float r, float g, float b, float a);

public record struct AnimatorStateInfo(float normalizedTime);

public class Animator
{
    public string trigger;
    float triggerTime;
    public void SetTrigger(string name) => (trigger, triggerTime) = (name, Time.time);
    /// <summary>
    /// Normalized time here is seconds since the last trigger over a fixed 2, while Unity's follows
    /// the playing clip's length.
    /// </summary>
    public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) => new((Time.time - triggerTime) / 2f);
}

public class AsyncOperation { public bool isDone; public float progress; }

public static class Time { public static float time, deltaTime; }

public static class Mathf
{
    public static float Abs(float value) => Math.Abs(value);
    public static float Sin(float angle) => MathF.Sin(angle);
    public static float Clamp(float value, float min, float max) => Math.Clamp(value, min, max);
    public static float Clamp01(float value) => Clamp(value, 0f, 1f);
}

public enum CursorLockMode { None, Locked }

/// <summary>
/// Starts Locked here, while Unity's lock state starts as None.
/// </summary>
public static class Cursor { public static CursorLockMode lockState = CursorLockMode.Locked; public static bool visible; }

public static class Application
{
    public static bool quit;
    public static string url;
    public static void Quit() => quit = true;
    public static void OpenURL(string url) => Application.url = url;
}
