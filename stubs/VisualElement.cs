// Engine stand-in: an element of a view, with its children and inline style.
using System.Collections.Generic;

namespace UnityEngine.UIElements;

public class VisualElement
{
    private readonly List<VisualElement> children = new();

    public string name { get; set; }
    public IStyle style { get; } = new();

    public void Add(VisualElement child) => children.Add(child);

    public IEnumerable<VisualElement> Children() => children;

    /// <summary>
    /// The first descendant of type T with that name, depth first.
    /// </summary>
    public T Q<T>(string name) where T : VisualElement
    {
        foreach (VisualElement child in children)
        {
            if (child is T match && match.name == name) return match;
            T found = child.Q<T>(name);
            if (found != null) return found;
        }
        return null;
    }
}
