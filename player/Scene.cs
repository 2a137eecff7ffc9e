using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.UIElements;
using Image = UnityEngine.UI.Image;

/// <summary>
/// Builds what the engine would load: the main view on the object carrying the scripts, the card view,
/// the counter image and the data assets, sets each script's serialized fields, then sends Start.
/// </summary>
public class Scene
{
    public readonly UIDocument mainView;
    public readonly UIDocument cardView;
    public readonly Image counter = new();
    /// <summary>
    /// Its ability count matches the view's AbilityCount slider, which starts at 3.
    /// </summary>
    public readonly CharacterData character = new() { abilityCount = 3 };
    public readonly Categories categories = new();

    public Scene()
    {
        GameObject main = new();
        mainView = View(main, "MainView.uxml");
        cardView = View(new GameObject(), "CardView.uxml");

        character.abilities =
        [
            new TestData { _name = "Strike", _details = "Deal a blow.", abilitySpeed = 1, _isActive = true },
            new TestData { _name = "Guard", _details = "Block a blow.", abilitySpeed = 2, _isActive = false },
            new TestData { _name = "Rally", _details = "Lift the team.", abilitySpeed = 3, _isActive = true }
        ];
        // One entry per CategoryNames member, in enum order.
        categories.categories =
        [
            new Category_Editor { icon = new Sprite(), cardColor = new Color(0.2f, 0.6f, 0.2f, 1f), width = 64f, height = 64f },
            new Category_Editor { icon = new Sprite(), cardColor = new Color(0.7f, 0.1f, 0.1f, 1f), width = 72f, height = 60f },
            new Category_Editor { icon = new Sprite(), cardColor = new Color(0.5f, 0.5f, 0.5f, 1f), width = 56f, height = 68f }
        ];

        ImageDownloader downloader = main.AddComponent<ImageDownloader>();
        Serialize(downloader, "cardTexture", new RenderTexture(750, 1050, 0, RenderTextureFormat.ARGB32),
            "counterTexture", new RenderTexture(256, 256, 0, RenderTextureFormat.ARGB32), "chara", character);
        LoadImg load = main.AddComponent<LoadImg>();
        Serialize(main.AddComponent<New_Data>(), "cardDocument", cardView, "charaData", character, "downloader", downloader, "load", load);
        Serialize(main.AddComponent<Card_colors>(), "mainDocument", mainView, "cardDocument", cardView, "categoryList", categories);
        Serialize(main.AddComponent<AbilityData>(), "mainview", mainView, "cardView", cardView, "characterData", character);
        Serialize(main.AddComponent<Ability_Codes>(), "mainDocument", mainView, "data", character);
        Serialize(main.AddComponent<Counter>(), "document", mainView, "chara", counter, "downloader", downloader);
        main.SendMessage("Start");
    }

    /// <summary>
    /// Handles a typed line: "element value" sets that main-view element's value (a label's text),
    /// "button" clicks it.
    /// </summary>
    public void Type(string line)
    {
        string[] words = line.Split(' ', 2);
        VisualElement element = mainView.rootVisualElement.Q<VisualElement>(words[0])
            ?? throw new ArgumentException($"The main view has no element {words[0]}.");
        if (element is Button button)
        {
            button.clickable.clicked?.Invoke();
        }
        else
        {
            UxmlLoader.Set(element, element is TextElement ? "text" : "value", words.Length > 1 ? words[1] : "");
        }
    }

    private static UIDocument View(GameObject gameObject, string file)
    {
        UIDocument document = gameObject.AddComponent<UIDocument>();
        document.visualTreeAsset = Path.Combine(AppContext.BaseDirectory, file);
        return document;
    }

    /// <summary>
    /// Sets fields by name, public or not, as the engine's scene loading does: name, value, name, value...
    /// </summary>
    private static void Serialize(MonoBehaviour script, params object[] namesAndValues)
    {
        for (int i = 0; i < namesAndValues.Length; i += 2)
        {
            script.GetType().GetField((string)namesAndValues[i], BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .SetValue(script, namesAndValues[i + 1]);
        }
    }
}
