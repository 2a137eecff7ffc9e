// Engine stand-in: draws a texture into a render target of the same size.
namespace UnityEngine;

public static class Graphics
{
    public static void Blit(Texture source, RenderTexture dest)
    {
        source.pixels.CopyTo(dest.pixels, 0);
    }
}
