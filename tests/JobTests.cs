/*
 * Drives the editor scripts through the player's Scene the way typed input does, then checks what
 * each job leaves behind: card labels and inline styles, main-view control values, the counter
 * image, the copy buffer and PNGs saved under a temporary home. xUnit builds a fresh JobTests for
 * each test, so every test gets its own Scene, whose constructor has already sent Start, and its
 * own home folder, which Dispose deletes. File-browser jobs are answered by swapping the console
 * input before the click. Tests run one at a time because the copy buffer, the console input and
 * HOME are shared by the whole process.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.Json;
using StbImageSharp;
using UnityEngine;
using UnityEngine.UIElements;
using Xunit;

// The copy buffer, the console input and the home folder are the whole process's.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The jobs of the editor through the player's scene: typed lines in; the card, the counter, the copy
/// buffer and the saved files read back. Files are saved under a temporary home folder.
/// </summary>
public class JobTests : IDisposable
{
    private readonly Scene scene = new();
    private readonly string home = Directory.CreateTempSubdirectory().FullName;

    public JobTests()
    {
        // The Downloads folder has to exist before any save job runs; Saved reads the saved files
        // back from it.
        Directory.CreateDirectory(Path.Combine(home, "Downloads"));
        // Points HOME at the temporary folder so that saving lands in its Downloads folder.
        Environment.SetEnvironmentVariable("HOME", home);
    }

    public void Dispose() => Directory.Delete(home, true);

    /// <summary>
    /// Unlike Program.Main, an exception from any line is not caught, so it fails the test at that
    /// line and skips the rest.
    /// </summary>
    private void Type(params string[] lines)
    {
        foreach (string line in lines) scene.Type(line);
    }

    /// <summary>
    /// Q returns null when the card has no Label of that name, so a wrong name surfaces as a
    /// NullReferenceException.
    /// </summary>
    private string Text(string name) => scene.cardView.rootVisualElement.Q<Label>(name).text;

    private IStyle Style(string name) => scene.cardView.rootVisualElement.Q<VisualElement>(name).style;

    private T Main<T>(string name) where T : VisualElement => scene.mainView.rootVisualElement.Q<T>(name);

    /// <summary>
    /// One character per CardIcons child, in order; an icon whose display was never set reads as
    /// Flex, the enum's zero member, so it counts as shown.
    /// </summary>
    private string ShownIcons() => string.Concat(scene.cardView.rootVisualElement.Q<VisualElement>("CardIcons").Children()
        .Select(icon => icon.style.display == DisplayStyle.Flex ? '1' : '0'));

    /// <summary>
    /// Clicks the button with the answer to the file browser waiting on the console.
    /// </summary>
    private void Pick(string button, string answer)
    {
        Console.SetIn(new StringReader(answer + "\n"));
        scene.Type(button);
    }

    private string Picture()
    {
        string path = Path.Combine(home, "art.png");
        // A blank 40 by 30 picture; the tests check only its size.
        File.WriteAllBytes(path, new Texture2D(40, 30, TextureFormat.ARGB32, false).EncodeToPNG());
        return path;
    }

    /// <summary>
    /// Throws if the job saved no file of that name.
    /// </summary>
    private ImageResult Saved(string file) => ImageResult.FromMemory(File.ReadAllBytes(Path.Combine(home, "Downloads", file)));

    [Fact]
    public void NameShowsEachCapitalInRed()
    {
        scene.Type("Name Alice Smith");

        // Each capital is wrapped in its own red colour tag, e.g. "Alice Smith" becomes two tagged
        // letters, the rest of each word left plain.
        Assert.Equal("<color=#FF0000>A</color>lice <color=#FF0000>S</color>mith", Text("Name"));
    }

    [Fact]
    public void TypedTitleShowsOnTheCard()
    {
        scene.Type("Title The Hero");

        Assert.Equal("The Hero", Text("Title"));
    }

    [Fact]
    public void CategoryIsCopiedFromItsEntryAndTintsTheAbilityPanel()
    {
        scene.Type("CatList Neutral");

        // Index 2 is Neutral, the third CategoryNames member.
        Category_Editor neutral = scene.categories.categories[2];
        Assert.Equal((2, neutral.icon, neutral.width, neutral.height), (scene.categories.index, scene.categories.icon, scene.categories.width, scene.categories.height));
        Assert.Equal(neutral.cardColor, Style("Data").unityBackgroundImageTintColor);
    }

    [Fact]
    public void TextModeColoursNameAndTitleAndBackgroundModeTintsTheHolder()
    {
        // Red 10 in text mode gives (10/255, 1, 1, 1); after switching to background mode, Blue 0
        // gives a tint of (1, 1, 0) with alpha 0.8.
        Type("Red 10", "ColorToggle 01", "Blue 0");

        Assert.Equal(new Color(10 / 255f, 1f, 1f, 1f), Style("Name").color);
        Assert.Equal(new Color(10 / 255f, 1f, 1f, 1f), Style("Title").color);
        Assert.Equal(new Color(1f, 1f, 0f, 0.8f), Style("Name_Holder").unityBackgroundImageTintColor);
    }

    [Fact]
    public void SwitchingColourModeMovesTheSlidersToItsLastValuesWithoutRecolouring()
    {
        Type("Red 10", "ColorToggle 01");
        // Switching modes sets the sliders to that mode's last values, which start at 255, without
        // touching the card.
        Assert.Equal(255, Main<SliderInt>("Red").value);
        Assert.Equal(default, Style("Name_Holder").unityBackgroundImageTintColor);

        Type("Blue 0", "ColorToggle 10");
        Assert.Equal((10, 255), (Main<SliderInt>("Red").value, Main<SliderInt>("Blue").value));
        Assert.Equal(new Color(10 / 255f, 1f, 1f, 1f), Style("Name").color);
    }

    [Fact]
    public void AbilityCountShowsThatManyFoldoutsAndMovesThePanel()
    {
        scene.Type("AbilityCount 1");
        // The panel's bottom is -205 for one ability, -101 for two and 0 for three.
        Assert.Equal(-205f, Style("Data").bottom);
        scene.Type("AbilityCount 3");
        Assert.Equal(0f, Style("Data").bottom);
        scene.Type("AbilityCount 2");
        Assert.Equal(-101f, Style("Data").bottom);
        Assert.Equal([DisplayStyle.Flex, DisplayStyle.Flex, DisplayStyle.None], new[] { "Primary", "Secondary", "Tertiary" }.Select(name => Main<Foldout>(name).style.display));
    }

    [Fact]
    public void FoldoutShownAgainStartsCollapsed()
    {
        Type("AbilityCount 1", "AbilityCount 2");

        // Primary was never hidden and keeps the Foldout's initial open state; Secondary, hidden
        // and shown again, reads closed.
        Assert.Equal((true, false), (Main<Foldout>("Primary").value, Main<Foldout>("Secondary").value));
    }

    [Fact]
    public void CopyButtonsCopyTheAbilityAndNotesText()
    {
        Type("AB_FULL Strike hard", "NOTES_FULL Mind the gap", "AB_Copy");
        Assert.Equal("Strike hard", GUIUtility.systemCopyBuffer);

        scene.Type("Note_Copy");
        Assert.Equal("Mind the gap", GUIUtility.systemCopyBuffer);
    }

    [Fact]
    public void JsonCopyHoldsTheNameAndTheShownAbilities()
    {
        Type("Name Alice", "AbilityCount 2", "JsonCopy");

        JsonElement json = JsonDocument.Parse(GUIUtility.systemCopyBuffer).RootElement;
        // The JSON is written across several lines, and the abilities are the first AbilityCount
        // entries of the character.
        Assert.Contains("\n", GUIUtility.systemCopyBuffer);
        Assert.Equal("Alice", json.GetProperty("name").GetString());
        Assert.Equal(["Strike", "Guard"], json.GetProperty("abilities").EnumerateArray().Select(ability => ability.GetProperty("name").GetString()));
    }

    [Fact]
    public void PickedArtBecomesTheCharacterBackground()
    {
        Pick("ImgPick", Picture());

        Assert.Equal((40, 30), (Style("Character").backgroundImage.texture.width, Style("Character").backgroundImage.texture.height));
    }

    [Fact]
    public void CancelledOrMissingArtClearsTheCharacter()
    {
        Pick("ImgPick", Picture());
        Pick("ImgPick", "");
        Assert.Null(Style("Character").backgroundImage.texture);

        Pick("ImgPick", Picture());
        Pick("ImgPick", Path.Combine(home, "missing.png"));
        Assert.Null(Style("Character").backgroundImage.texture);
    }

    [Fact]
    public void WidthSliderSetsTheArtsLeftAndWidth()
    {
        scene.Type("WidthSlider 100,400");

        // The min-max value 100,400 gives left 100 and a width of 400 - 100 = 300.
        Assert.Equal((100f, 300f), (Style("Character").left, Style("Character").width));
    }

    [Fact]
    public void TopAndBottomSlidersSetTheArtsHeightAndBottom()
    {
        Type("Top_Slide 800", "Bot_Slide 200");

        // Height is top minus bottom: 800 - 200 = 600.
        Assert.Equal((600f, 200f), (Style("Character").height, Style("Character").bottom));
    }

    [Fact]
    public void TopAndBottomSlidersPushEachOtherApart()
    {
        Type("Bot_Slide 200", "Top_Slide 200");
        // A top set onto the bottom pushes the bottom to 0.01 below it, and the height stays at
        // 0.01; checked to three decimal places.
        Assert.Equal(199.99, Main<Slider>("Bot_Slide").value, 3);
        Assert.Equal(0.01, Style("Character").height, 3);

        scene.Type("Bot_Slide 500");
        // A bottom raised past the top pushes the top 0.01 above it.
        Assert.Equal(500.01, Main<Slider>("Top_Slide").value, 3);
        Assert.Equal(0.01, Style("Character").height, 3);
    }

    [Fact]
    public void ChosenTagsShowTheirNamesAndIcons()
    {
        scene.Type("TestGroup 110100000");

        // Buttons 1, 2 and 4 are on; their names are shown two to a line, joined by " / ".
        Assert.Equal("Draw / Information\nLink", Text("TagText"));
        Assert.Equal("110100000", ShownIcons());
    }

    [Fact]
    public void AnEighthTagRevertsTheChange()
    {
        Type("TestGroup 111111100", "TestGroup 111111110");

        // Eight buttons on is refused: the group value, the text and the icons all keep the
        // previous seven.
        Assert.Equal("111111100", Main<ToggleButtonGroup>("TestGroup").value.options);
        Assert.Equal("Draw / Information\nKilling / Link\nMonocoin / Support\nSuppression", Text("TagText"));
        Assert.Equal("111111100", ShownIcons());
    }

    [Fact]
    public void DownloadCardSavesTheCardUnderTheName()
    {
        Type("Name Alice", "DownloadCard");

        ImageResult card = Saved("Alice.png");
        // The saved card has the size of the card render target, 750 by 1050.
        Assert.Equal((750, 1050), (card.Width, card.Height));
    }

    [Fact]
    public void CounterDownloadSavesTheCounterUnderTheName()
    {
        Type("Name Alice", "Counter_download");

        ImageResult counter = Saved("Alice_C.png");
        Assert.Equal((256, 256), (counter.Width, counter.Height));
    }

    [Fact]
    public void CounterControlPlacesTheCounterAtWholeUnits()
    {
        scene.Type("Counter_control 12.7,3,100,50");

        // 12.7 is dropped to 12; the position and the size are both taken from the rectangle.
        Assert.Equal((new Vector2(12f, 3f), new Vector2(100f, 50f)), (scene.counter.rectTransform.localPosition, scene.counter.rectTransform.sizeDelta));
    }

    [Fact]
    public void PickedCounterPictureStaysWhenAMissingFileIsPicked()
    {
        Pick("Counter_pick", Picture());
        Sprite picked = scene.counter.sprite;
        Assert.Equal((40, 30), (picked.texture.width, picked.texture.height));

        Pick("Counter_pick", Path.Combine(home, "missing.png"));
        // The same sprite instance is kept when the picked file cannot be read.
        Assert.Same(picked, scene.counter.sprite);
    }

    [Fact]
    public void EmptyNameAndTitleShowQuestionMarksAndSaveNothing()
    {
        // A line with only an element's name sets it to the empty string.
        Type("Name Alice", "Title The Hero", "Name", "Title", "DownloadCard", "Counter_download");

        Assert.Equal("<color=#FF0000>???</color>", Text("Name"));
        Assert.Equal("???", Text("Title"));
        // With no name, neither download writes a file.
        Assert.Empty(Directory.GetFiles(Path.Combine(home, "Downloads")));
    }
}
