// Engine stand-in: the base of a script that sits on a GameObject.
using System.Collections;

namespace UnityEngine;

public class MonoBehaviour
{
    public GameObject gameObject;

    public T GetComponent<T>() => gameObject.GetComponent<T>();

    /// <summary>
    /// Nothing to free: the garbage collector takes the pixels here.
    /// </summary>
    public static void Destroy(Texture texture)
    {
    }

    /// <summary>
    /// Runs the routine to its end at once; what it yields is not waited for.
    /// </summary>
    public void StartCoroutine(IEnumerator routine)
    {
        while (routine.MoveNext()) { }
    }
}
