// Engine stand-in: a slider with two handles, its value (minimum, maximum).
namespace UnityEngine.UIElements;

public class MinMaxSlider : BaseField<Vector2>
{
}
