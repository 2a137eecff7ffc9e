// Engine stand-in: a render target, its pixels held in memory.
namespace UnityEngine;

public class RenderTexture : Texture
{
    /// <summary>
    /// The target that ReadPixels reads.
    /// </summary>
    public static RenderTexture active;

    public RenderTexture(int width, int height, int depth, RenderTextureFormat format) : base(width, height)
    {
    }

    /// <summary>
    /// Nothing to free: there is no GPU here.
    /// </summary>
    public void Release()
    {
    }
}
