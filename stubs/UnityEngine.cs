// A plain stand-in for the Unity engine: only the members the scripts call.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine;

public struct Vector3(float x, float y, float z)
{
    public float x = x, y = y, z = z;
    public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
}

public static class Mathf
{
    public static float Abs(float f) => System.Math.Abs(f);
}

public static class Time
{
    public static float deltaTime;
}

public class WaitForSeconds(float seconds)
{
    public float seconds = seconds;
}

public class Object
{
    public bool destroyed;
    /// <summary>
    /// This stub marks the object as destroyed at once, whereas Unity delays actual destruction
    /// until after the current Update loop.
    /// </summary>
    public static void Destroy(Object obj) { obj.destroyed = true; }
}

public class GameObject : Object
{
    public Transform transform;
    public bool activeSelf = true;
    public new bool destroyed => base.destroyed || transform.parent?.gameObject.destroyed == true;
    public GameObject() { transform = new Transform { gameObject = this }; }
    public void SetActive(bool value) { activeSelf = value; }
    public T AddComponent<T>() where T : Component, new()
    {
        var component = new T { gameObject = this };
        if (component is MonoBehaviour behaviour) Engine.behaviours.Add(behaviour);
        return component;
    }
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
}

public class Transform : Component
{
    public Vector3 position, eulerAngles, localScale = new Vector3(1, 1, 1);
    public Transform parent;
    public void Rotate(float x, float y, float z) { eulerAngles += new Vector3(x, y, z); }
}

public class Animator : Component
{
    public List<string> triggers = new();
    public void SetTrigger(string name) { triggers.Add(name); }
}

public class MonoBehaviour : Component
{
    public bool enabled = true;
    public void StartCoroutine(IEnumerator routine)
    {
        if (routine.MoveNext()) Engine.routines.Add((this, routine));
    }
}

public static class Engine
{
    public static List<MonoBehaviour> behaviours = new();
    public static List<(MonoBehaviour, IEnumerator)> routines = new();
    static HashSet<MonoBehaviour> started = new();

    public static void Frame(float deltaTime)
    {
        Time.deltaTime = deltaTime;
        foreach (var behaviour in behaviours)
            if (!behaviour.gameObject.destroyed && behaviour.enabled)
            {
                if (started.Add(behaviour)) Call(behaviour, "Start");
                Call(behaviour, "Update");
            }
        foreach (var (behaviour, routine) in routines.ToArray())
            if (behaviour.gameObject.destroyed || !(routine.Current is WaitForSeconds wait && (wait.seconds -= deltaTime) > 0) && !routine.MoveNext())
                routines.Remove((behaviour, routine));
    }

    static void Call(MonoBehaviour behaviour, string name) =>
        behaviour.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(behaviour, null);
}
