using UnityEngine.UIElements;
using Xunit;

/// <summary>
/// Each job of the editor through the player's scene: typed lines in, the card read back.
/// </summary>
public class JobTests
{
    private readonly Scene scene = new();

    private T Card<T>(string name) where T : VisualElement => scene.cardView.rootVisualElement.Q<T>(name);

    [Fact]
    public void TypedTitleShowsOnTheCard()
    {
        scene.Type("Title The Hero");

        Assert.Equal("The Hero", Card<Label>("Title").text);
    }
}
