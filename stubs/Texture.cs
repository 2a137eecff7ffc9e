// Engine stand-in: a picture held in memory.
namespace UnityEngine;

public class Texture
{
    public int width;
    public int height;
    /// <summary>
    /// RGBA, four bytes a pixel, row by row.
    /// </summary>
    internal byte[] pixels;

    protected Texture(int width, int height)
    {
        this.width = width;
        this.height = height;
        pixels = new byte[width * height * 4];
    }
}
