// Engine stand-in: a slider.
namespace UnityEngine.UIElements;

public class Slider : BaseField<float>
{
}
