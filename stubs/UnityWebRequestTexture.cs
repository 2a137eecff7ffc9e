// Engine stand-in: makes a request for a picture.
namespace UnityEngine.Networking;

public static class UnityWebRequestTexture
{
    public static UnityWebRequest GetTexture(string uri) => new(uri);
}
