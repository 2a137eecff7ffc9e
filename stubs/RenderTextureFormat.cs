// Engine stand-in: a render target's pixel format; every texture here is RGBA.
namespace UnityEngine;

public enum RenderTextureFormat
{
    ARGB32
}
