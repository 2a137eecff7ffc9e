/*
 * Saves the card or counter texture as a PNG in the user's Downloads folder, named after the
 * character, for example "Hero.png" and "Hero_C.png". Both methods return early while the name is
 * empty. Both go through TextureTo2D, which copies the texture through a temporary RenderTexture
 * into a new Texture2D that can be encoded.
 */
using System.IO;
using System;
using UnityEngine;

public class ImageDownloader : MonoBehaviour
{
    [SerializeField] private Texture cardTexture;
    [SerializeField] private Texture counterTexture;
    [SerializeField] private CharacterData chara;

    public void DownloadNewCard()
    {
        if (string.IsNullOrEmpty(chara._name)) return;

        Texture2D target = TextureTo2D(cardTexture);

        byte[] pngByte = target.EncodeToPNG();
        // The copy is only needed for encoding, so it is destroyed right after.
        Destroy(target);

        File.WriteAllBytes(Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "Downloads"), chara._name + ".png"), pngByte);
    }

    public void DownloadNewCounter()
    {
        if (string.IsNullOrEmpty(chara._name)) return;

        Texture2D target = TextureTo2D(counterTexture);

        byte[] pngByte = target.EncodeToPNG();
        Destroy(target);

        File.WriteAllBytes(Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "Downloads"), chara._name + "_C.png"), pngByte);
    }

    private Texture2D TextureTo2D(Texture texture)
    {
        Texture2D texture2D = new Texture2D(texture.width, texture.height, TextureFormat.ARGB32, false);

        RenderTexture renderTexture = new RenderTexture(texture.width, texture.height, 0, RenderTextureFormat.ARGB32);
        // ReadPixels reads from the active RenderTexture, so it must be set before the blit and
        // the read, then cleared afterwards.
        RenderTexture.active = renderTexture;

        Graphics.Blit(texture, renderTexture);

        texture2D.ReadPixels(new Rect(0, 0, texture.width, texture.height), 0, 0);
        texture2D.Apply();

        RenderTexture.active = null;
        renderTexture.Release();
        Destroy(renderTexture);
        return texture2D;
    }
}
