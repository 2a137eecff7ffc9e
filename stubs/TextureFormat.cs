// Engine stand-in: a texture's pixel format; every texture here is RGBA.
namespace UnityEngine;

public enum TextureFormat
{
    ARGB32
}
