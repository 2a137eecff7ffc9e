// Engine stand-in: a readable texture that encodes itself as PNG.
using System.IO;
using StbImageWriteSharp;

namespace UnityEngine;

public class Texture2D : Texture
{
    public Texture2D(int width, int height, TextureFormat format, bool mipChain) : base(width, height)
    {
    }

    /// <summary>
    /// Copies the pixels of RenderTexture.active, which has this texture's size here.
    /// </summary>
    public void ReadPixels(Rect source, int destX, int destY)
    {
        pixels = (byte[])RenderTexture.active.pixels.Clone();
    }

    /// <summary>
    /// Nothing to upload: there is no GPU here.
    /// </summary>
    public void Apply()
    {
    }

    public byte[] EncodeToPNG()
    {
        using MemoryStream stream = new();
        new ImageWriter().WritePng(pixels, width, height, ColorComponents.RedGreenBlueAlpha, stream);
        return stream.ToArray();
    }
}
