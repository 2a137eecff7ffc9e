// Engine stand-in: the picture a request has read.
namespace UnityEngine.Networking;

public static class DownloadHandlerTexture
{
    public static Texture2D GetContent(UnityWebRequest www) => www.texture;
}
