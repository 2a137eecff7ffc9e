// Engine stand-in: a request for a picture, which reads and decodes a local file at once.
using System;
using System.IO;
using StbImageSharp;

namespace UnityEngine.Networking;

public class UnityWebRequest : IDisposable
{
    public enum Result
    {
        Success,
        ConnectionError,
        ProtocolError
    }

    private readonly string uri;
    internal Texture2D texture;

    public UnityWebRequest(string uri) => this.uri = uri;

    public Result result { get; private set; }
    public string error { get; private set; }

    /// <summary>
    /// Reads a plain path or a file:// URI; any failure sets ConnectionError and the reason.
    /// </summary>
    public UnityWebRequestAsyncOperation SendWebRequest()
    {
        try
        {
            ImageResult image = ImageResult.FromMemory(File.ReadAllBytes(uri.StartsWith("file://") ? new Uri(uri).LocalPath : uri), ColorComponents.RedGreenBlueAlpha);
            texture = new Texture2D(image.Width, image.Height, TextureFormat.ARGB32, false) { pixels = image.Data };
            result = Result.Success;
        }
        catch (Exception exception)
        {
            result = Result.ConnectionError;
            error = exception.Message;
        }
        return new UnityWebRequestAsyncOperation();
    }

    /// <summary>
    /// Nothing is held open.
    /// </summary>
    public void Dispose()
    {
    }
}
