// Engine stand-in: a button; a click runs its clickable's and its click callbacks.
using System;

namespace UnityEngine.UIElements;

public class Button : TextElement
{
    public Clickable clickable = new();

    public void RegisterCallback<T>(Action<T> callback) where T : new()
    {
        clickable.clicked += () => callback(new T());
    }
}
