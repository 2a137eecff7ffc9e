// Engine stand-in: shows a view file's elements.
namespace UnityEngine.UIElements;

public class UIDocument : MonoBehaviour
{
    private VisualElement root;

    /// <summary>
    /// The path of the view file; in the engine, the view asset.
    /// </summary>
    public string visualTreeAsset;

    public VisualElement rootVisualElement => root ??= UxmlLoader.Load(visualTreeAsset);
}
