// Engine stand-in: an input of a rectangle.
namespace UnityEngine.UIElements;

public class RectField : BaseField<Rect>
{
}
