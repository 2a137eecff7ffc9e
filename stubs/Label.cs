// Engine stand-in: a text label.
namespace UnityEngine.UIElements;

public class Label : TextElement
{
}
