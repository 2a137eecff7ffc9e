// Engine stand-in: where a UI object stands and how large it is.
namespace UnityEngine;

public class RectTransform
{
    public Vector2 localPosition;
    public Vector2 sizeDelta;
}
