// Engine stand-in: whether an element is shown.
namespace UnityEngine.UIElements;

public enum DisplayStyle
{
    Flex,
    None
}
