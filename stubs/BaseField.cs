// Engine stand-in: an element holding a value, telling its callbacks of each change.
using System;
using System.Collections.Generic;

namespace UnityEngine.UIElements;

public class BaseField<T> : VisualElement
{
    private T current;
    private Action<ChangeEvent<T>> changed;

    /// <summary>
    /// A new value is sent to the callbacks at once, so a value set inside a callback is sent too.
    /// </summary>
    public virtual T value
    {
        get => current;
        set
        {
            T previous = current;
            if (EqualityComparer<T>.Default.Equals(previous, value)) return;
            current = value;
            changed?.Invoke(new ChangeEvent<T>(previous, value));
        }
    }

    public void SetValueWithoutNotify(T newValue) => current = newValue;

    public void RegisterValueChangedCallback(Action<ChangeEvent<T>> callback) => changed += callback;
}
