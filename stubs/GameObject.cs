// Engine stand-in: an object of the scene, carrying scripts.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class GameObject
{
    private readonly List<MonoBehaviour> components = new();

    public T AddComponent<T>() where T : MonoBehaviour, new()
    {
        T component = new() { gameObject = this };
        components.Add(component);
        return component;
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    /// <summary>
    /// Calls the method of that name, public or not, on each script that has one, as the engine does
    /// with Start.
    /// </summary>
    public void SendMessage(string methodName)
    {
        foreach (MonoBehaviour component in components)
        {
            component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, null);
        }
    }
}
