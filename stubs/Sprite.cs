// Engine stand-in: a picture cut from a texture.
namespace UnityEngine;

public class Sprite
{
    public Texture2D texture;

    public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) => new() { texture = texture };
}
