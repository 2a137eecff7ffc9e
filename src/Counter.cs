/*
 * Controls a counter image on a UGUI canvas from the UI Toolkit panel. A RectField moves and
 * resizes the Image. A pick button opens a PNG file dialog, and the LoadImage coroutine loads the
 * chosen path into a sprite on that Image. A download button hands off to ImageDownloader to save
 * the counter texture.
 */
using UnityEngine.Networking;
using UnityEngine.UIElements;
using System.Collections;
using AnotherFileBrowser.Windows;
using UnityEngine;
using Image = UnityEngine.UI.Image;
using Button = UnityEngine.UIElements.Button;

public class Counter : MonoBehaviour
{
    [SerializeField] private UIDocument document;
    [SerializeField] private Image chara;
    [SerializeField] private ImageDownloader downloader;

    private void Start()
    {
        VisualElement root = document.rootVisualElement;
        root.Q<RectField>("Counter_control").RegisterValueChangedCallback(evt => RectChange(evt.newValue));
        root.Q<Button>("Counter_pick").RegisterCallback<ClickEvent>(evt => OpenFileBrowser());
        root.Q<Button>("Counter_download").RegisterCallback<ClickEvent>(evt => downloader.DownloadNewCounter());
    }

    private void RectChange(Rect value)
    {
        RectTransform rect = chara.rectTransform;
        // Position is truncated to whole units, so x 12.7 becomes 12, while size keeps its
        // fractional value.
        rect.localPosition = new Vector2((int)value.x, (int)value.y);
        rect.sizeDelta = new Vector2(value.width, value.height);
    }

    private void OpenFileBrowser()
    {
        BrowserProperties props = new()
        {
            filter = "PNG files | *.png",
            filterIndex = 0
        };
        new FileBrowser().OpenFileBrowser(props, path => StartCoroutine(LoadImage(path)));
    }

    IEnumerator LoadImage(string path)
    {
        using (UnityWebRequest uwr = UnityWebRequestTexture.GetTexture(path))
        {
            yield return uwr.SendWebRequest();

            // Failures are only logged, and the current sprite stays in place.
            if (uwr.result == UnityWebRequest.Result.ConnectionError || uwr.result == UnityWebRequest.Result.ProtocolError)
            {
                Debug.Log(uwr.error);
            }
            else
            {
                Texture2D texture = DownloadHandlerTexture.GetContent(uwr);
                // The sprite covers the whole texture and has a centered pivot.
                Sprite sprite = Sprite.Create(texture, new Rect(0f, 0f, texture.width, texture.height), new Vector2(0.5f, 0.5f));
                chara.sprite = sprite;
            }
        }
    }
}
