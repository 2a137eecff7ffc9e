// Engine stand-in: a row of buttons that toggle on and off.
namespace UnityEngine.UIElements;

public class ToggleButtonGroup : BaseField<ToggleButtonGroupState>
{
}
