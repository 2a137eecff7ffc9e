// Engine stand-in: what a click runs.
using System;

namespace UnityEngine.UIElements;

public class Clickable
{
    public Action clicked;
}
