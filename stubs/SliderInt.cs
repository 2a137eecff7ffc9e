// Engine stand-in: a whole-number slider, kept within its low and high values.
using System;

namespace UnityEngine.UIElements;

public class SliderInt : BaseField<int>
{
    public int lowValue { get; set; }
    public int highValue { get; set; }

    public override int value
    {
        get => base.value;
        set => base.value = Math.Clamp(value, lowValue, highValue);
    }
}
