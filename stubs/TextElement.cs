// Engine stand-in: an element showing text.
namespace UnityEngine.UIElements;

public class TextElement : VisualElement
{
    public string text { get; set; }
}
