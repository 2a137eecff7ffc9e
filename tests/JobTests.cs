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
        Directory.CreateDirectory(Path.Combine(home, "Downloads"));
        Environment.SetEnvironmentVariable("HOME", home);
    }

    public void Dispose() => Directory.Delete(home, true);

    private void Type(params string[] lines)
    {
        foreach (string line in lines) scene.Type(line);
    }

    private string Text(string name) => scene.cardView.rootVisualElement.Q<Label>(name).text;

    private ImageResult Saved(string file) => ImageResult.FromMemory(File.ReadAllBytes(Path.Combine(home, "Downloads", file)));

    [Fact]
    public void TypedTitleShowsOnTheCard()
    {
        scene.Type("Title The Hero");

        Assert.Equal("The Hero", Text("Title"));
    }

    [Fact]
    public void JsonCopyHoldsTheNameAndTheShownAbilities()
    {
        Type("Name Alice", "AbilityCount 2", "JsonCopy");

        JsonElement json = JsonDocument.Parse(GUIUtility.systemCopyBuffer).RootElement;
        Assert.Contains("\n", GUIUtility.systemCopyBuffer);
        Assert.Equal("Alice", json.GetProperty("name").GetString());
        Assert.Equal(["Strike", "Guard"], json.GetProperty("abilities").EnumerateArray().Select(ability => ability.GetProperty("name").GetString()));
    }

    [Fact]
    public void DownloadCardSavesTheCardUnderTheName()
    {
        Type("Name Alice", "DownloadCard");

        ImageResult card = Saved("Alice.png");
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
    public void EmptyNameShowsRedQuestionMarksAndSavesNothing()
    {
        Type("Name Alice", "Name", "DownloadCard", "Counter_download");

        Assert.Equal("<color=#FF0000>???</color>", Text("Name"));
        Assert.Empty(Directory.GetFiles(Path.Combine(home, "Downloads")));
    }
}
