// Engine stand-in: an element's background picture; no texture clears it.
namespace UnityEngine.UIElements;

public record StyleBackground(Texture2D texture)
{
    public StyleBackground(Sprite sprite) : this(sprite.texture)
    {
    }

    public static implicit operator StyleBackground(Texture2D texture) => new(texture);

    public override string ToString() => texture == null ? "none" : $"{texture.width}x{texture.height}";
}
