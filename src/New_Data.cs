/*
 * Connects the main editor panel to the card preview: the name and title text, the character image
 * and its horizontal and vertical extent, the tag icons and tag caption, and the card download.
 * The name field also stores the name on the shared CharacterData, which ImageDownloader uses as
 * the file name. Tag toggles are capped at seven, and each toggle's index selects both the tag
 * name and the card icon child at the same position.
 */
using System.Text;
using System.Collections.Generic;
using UnityEngine.UIElements;
using UnityEngine;

public class New_Data : MonoBehaviour
{
    private UIDocument mainDocument;
    [SerializeField] private UIDocument cardDocument;
    VisualElement icons;
    VisualElement[] tags;
    IStyle chara;

    public CharacterData charaData;
    private readonly byte maxToggles = 7;
    /// <summary>
    /// The index order must match the toggle group's buttons and the CardIcons children, which are
    /// looked up by the same index.
    /// </summary>
    string[] tagNames = new string[] { "Draw", "Information", "Killing", "Link", "Monocoin", "Support", "Suppression", "Turncoat", "Win Cond." };
    ToggleButtonGroup tagChooser;

    [SerializeField] ImageDownloader downloader;
    Label card_title;
    /// <summary>
    /// Current top and bottom edges of the character image; the bottom edge starts at 0.
    /// </summary>
    float top = 1024f;
    Slider botSlide;
    Slider topSlide;
    float bot;

    [SerializeField] LoadImg load;
    Label tagText;

    void Start()
    {
        mainDocument = GetComponent<UIDocument>();
        VisualElement root = mainDocument.rootVisualElement;
        root.Q<MinMaxSlider>("WidthSlider").RegisterValueChangedCallback(evt => CharaWidth(evt.newValue));
        // The async lambda assigns whatever the dialog returns, including the empty background on
        // an empty path or a load error.
        root.Q<Button>("ImgPick").RegisterCallback<ClickEvent>(async evt => chara.backgroundImage = await load.OpenFileBrowserAsync());
        root.Q<Button>("DownloadCard").RegisterCallback<ClickEvent>(evt => downloader.DownloadNewCard());
        root.Q<TextField>("Title").RegisterValueChangedCallback(evt => card_title.text = string.IsNullOrEmpty(evt.newValue) ? "???" : evt.newValue);
        topSlide = root.Q<Slider>("Top_Slide");
        topSlide.RegisterValueChangedCallback(evt => CharaHeight(evt.newValue, true));

        botSlide = root.Q<Slider>("Bot_Slide");
        botSlide.RegisterValueChangedCallback(evt => CharaHeight(evt.newValue, false));

        VisualElement cardRoot = cardDocument.rootVisualElement;
        tagText = cardRoot.Q<Label>("TagText");

        icons = cardRoot.Q<VisualElement>("CardIcons");

        List<VisualElement> tagLists = new List<VisualElement>();
        foreach (VisualElement item in icons.Children()) { tagLists.Add(item); }

        tags = tagLists.ToArray();

        chara = cardRoot.Q<VisualElement>("Character").style;

        card_title = cardRoot.Q<Label>("Title");
        root.Q<TextField>("Name").RegisterValueChangedCallback(evt =>
        {
            charaData._name = evt.newValue;
            StringBuilder builder = new StringBuilder();
            foreach (char item in evt.newValue)
            {
                if (char.IsUpper(item))
                {
                    // Each uppercase letter is wrapped in a red rich-text tag, so "Kai" becomes
                    // "<color=#FF0000>K</color>ai".
                    builder.Append($"<color=#FF0000>{item}</color>");
                }
                else builder.Append(item);
            }
            cardRoot.Q<Label>("Name").text = string.IsNullOrEmpty(evt.newValue) ? "<color=#FF0000>???</color>" : builder.ToString();
        });

        tagChooser = root.Q<ToggleButtonGroup>("TestGroup");
        tagChooser.RegisterValueChangedCallback(evt => TagUpdate(evt.previousValue, evt.newValue));
    }

    private void CharaWidth(Vector2 value)
    {
        // Example: the range 100 to 400 gives width 300, middle 250 and left 100, so left equals
        // the range's lower end.
        float width = value.y - value.x;
        chara.width = width;
        float middle = (value.x + value.y) / 2;
        chara.left = middle - (width / 2);
    }

    private void CharaHeight(float value, bool isTop)
    {
        if (isTop)
        {
            top = value;
            // Keeps the bottom at least 0.01 below the top. Assigning a slider's value fires that
            // slider's own callback, which updates bot or top before the height below is computed.
            if (botSlide.value >= topSlide.value)
            {
                botSlide.value = topSlide.value - 0.01f;
            }
        }
        else
        {
            bot = value;
            if (botSlide.value >= topSlide.value)
            {
                topSlide.value = botSlide.value + 0.01f;
            }
        }

        float height = top - bot;
        chara.height = height;
        float middle = (bot + top) / 2f;
        chara.bottom = middle - (height / 2);
    }

    private void TagUpdate(ToggleButtonGroupState oldStates, ToggleButtonGroupState states)
    {
        int count = 0;
        for (int i = 0; i < states.length; i++)
        {
            if (states[i])
                count++;
        }

        // Reverting to the previous state fires this callback again with that state, which is
        // within the limit.
        if (count > maxToggles)
        {
            tagChooser.value = oldStates;
        }
        else
        {
            StringBuilder sb = new StringBuilder();
            byte tagAmount = 0;
            for (int i = 0; i < states.length; i++)
            {
                if (states[i])
                {
                    if (tagAmount > 0)
                        sb.Append(tagAmount % 2 == 1 ? " / " : "\n");

                    sb.Append(tagNames[i]);
                    tagAmount++;
                }

                tags[i].style.display = states[i] ? DisplayStyle.Flex : DisplayStyle.None;
            }
            tagText.text = sb.ToString();
        }
    }
}
