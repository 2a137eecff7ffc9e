// Engine stand-in: a section that opens and closes; open at first, as the engine's.
namespace UnityEngine.UIElements;

public class Foldout : BaseField<bool>
{
    public Foldout() => SetValueWithoutNotify(true);
}
