// Engine stand-in: a choice of an enum's members.
using System;

namespace UnityEngine.UIElements;

public class EnumField : BaseField<Enum>
{
    /// <summary>
    /// The enum it offers, from the view's type attribute.
    /// </summary>
    public Type type { get; set; }
}
