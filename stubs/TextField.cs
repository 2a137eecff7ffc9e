// Engine stand-in: a text input.
namespace UnityEngine.UIElements;

public class TextField : BaseField<string>
{
}
