// Engine stand-in: which buttons of a group are on, a 1 or 0 a button, e.g. 10.
namespace UnityEngine.UIElements;

public readonly record struct ToggleButtonGroupState(string options)
{
    public int length => options.Length;

    public bool this[int index] => options[index] == '1';
}
