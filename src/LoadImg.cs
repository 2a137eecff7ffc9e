/*
 * Async helpers that let a caller await a PNG picked from a file dialog as a UI Toolkit
 * background. OpenFileBrowserAsync turns the dialog's callback into a task through a
 * TaskCompletionSource. LoadImageAsync then fetches the file with UnityWebRequestTexture and wraps
 * it in a centered sprite.
 */
using UnityEngine.UIElements;
using System.Threading.Tasks;
using System;
using UnityEngine.Networking;
using AnotherFileBrowser.Windows;
using UnityEngine;

public class LoadImg : MonoBehaviour
{
    public async Task<StyleBackground> LoadImageAsync(string path)
    {
        using (UnityWebRequest uwr = UnityWebRequestTexture.GetTexture(path))
        {
            UnityWebRequestAsyncOperation operation = uwr.SendWebRequest();
            while (!operation.isDone) await Task.Yield();

            if (uwr.result == UnityWebRequest.Result.ConnectionError || uwr.result == UnityWebRequest.Result.ProtocolError)
            {

                Debug.LogError(uwr.error);
                // A null Texture2D converts implicitly into a StyleBackground, so a failure
                // returns a value rather than throwing.
                return (Texture2D)null;
            }
            else
            {
                Texture2D texture = DownloadHandlerTexture.GetContent(uwr);
                Sprite sprite = Sprite.Create(texture, new Rect(0f, 0f, texture.width, texture.height), new Vector2(0.5f, 0.5f));
                return new StyleBackground(sprite);
            }
        }
    }
    public async Task<StyleBackground> OpenFileBrowserAsync()
    {
        TaskCompletionSource<string> tcs = new TaskCompletionSource<string>();

        BrowserProperties props = new BrowserProperties
        {
            filter = "PNG files | *.png",
            filterIndex = 0
        };

        new FileBrowser().OpenFileBrowser(props, path =>
        {
            if (!string.IsNullOrEmpty(path))
                tcs.SetResult(path);
            else
                tcs.SetException(new Exception("No file selected"));
        });

        try
        {
            string path = await tcs.Task; // Wait for file browser to complete
            return await LoadImageAsync(path); // Load image asynchronously
        }
        catch (Exception ex)
        {
            Debug.LogError($"File browser error: {ex.Message}");
            return (Texture2D)null;
        }
    }
}
