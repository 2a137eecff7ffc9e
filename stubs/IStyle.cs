// Engine stand-in: an element's inline style holding plain values; the engine's is an interface,
// this is the class behind it.
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace UnityEngine.UIElements;

public class IStyle
{
    /// <summary>
    /// The values set so far, by property name.
    /// </summary>
    public readonly Dictionary<string, object> values = new();

    public DisplayStyle display { get => Get<DisplayStyle>(); set => Put(value); }
    public float left { get => Get<float>(); set => Put(value); }
    public float bottom { get => Get<float>(); set => Put(value); }
    public float width { get => Get<float>(); set => Put(value); }
    public float height { get => Get<float>(); set => Put(value); }
    public Color color { get => Get<Color>(); set => Put(value); }
    public Color unityBackgroundImageTintColor { get => Get<Color>(); set => Put(value); }
    public StyleBackground backgroundImage { get => Get<StyleBackground>(); set => Put(value); }

    private T Get<T>([CallerMemberName] string name = null) => values.TryGetValue(name, out object value) ? (T)value : default;

    private void Put(object value, [CallerMemberName] string name = null) => values[name] = value;
}
