// Engine stand-in: a UI image showing a sprite.
namespace UnityEngine.UI;

public class Image
{
    public RectTransform rectTransform = new();
    public Sprite sprite;
}
