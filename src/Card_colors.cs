/*
 * Drives the card's colors from the editor panel. Picking a category in the enum field copies that
 * category's icon and size into the shared Categories asset and tints the card's ability block. A
 * toggle group selects whether the three RGB sliders edit the name and title text or the name
 * holder's background. Each target keeps its own last slider values, which are pushed back into
 * the sliders without firing change events when the target switches.
 */
using UnityEngine.UIElements;
using UnityEngine;

public class Card_colors : MonoBehaviour
{
    [SerializeField] private UIDocument mainDocument;
    [SerializeField] private UIDocument cardDocument;
    IStyle _abilities;
    IStyle _name;
    IStyle _title;
    IStyle _background;
    ToggleButtonGroup _colorGroup;
    ToggleButtonGroupState defState;
    SliderInt[] colorSliders;
    /// <summary>
    /// Last RGB values (0 to 255) for text and for background, starting white; index 0, 1, 2
    /// matches the red, green and blue sliders.
    /// </summary>
    int[] textSlide = new int[] { 255, 255, 255 };
    int[] backSlide = new int[] { 255, 255, 255 };

    public Categories categoryList;

    private void Start()
    {
        VisualElement cardRoot = cardDocument.rootVisualElement;
        _abilities = cardRoot.Q<VisualElement>("Data").style;
        _name = cardRoot.Q<Label>("Name").style;
        _title = cardRoot.Q<Label>("Title").style;
        _background = cardRoot.Q<VisualElement>("Name_Holder").style;

        VisualElement root = mainDocument.rootVisualElement;

        root.Q<EnumField>("CatList").RegisterValueChangedCallback(evt =>
        {
            CategoryNames value = (CategoryNames)evt.newValue;
            ChangeCategory((int)value);
        });

        _colorGroup = root.Q<ToggleButtonGroup>("ColorToggle");
        _colorGroup.RegisterValueChangedCallback(evt => SetSliders(evt.newValue));
        // The group's value at startup marks the text target; any other state counts as
        // background.
        defState = _colorGroup.value;

        colorSliders = new SliderInt[3];
        colorSliders[0] = root.Q<SliderInt>("Red");
        colorSliders[1] = root.Q<SliderInt>("Green");
        colorSliders[2] = root.Q<SliderInt>("Blue");

        foreach (SliderInt item in colorSliders)
        {
            item.RegisterValueChangedCallback(evt => ChangeColor());
        }
    }

    private void ChangeCategory(int value)
    {
        categoryList.index = value;
        // The enum's integer value is used directly as the array index, so the enum order must
        // match the categories array.
        Category_Editor data = categoryList.categories[value];
        categoryList.icon = data.icon;
        categoryList.width = data.width;
        categoryList.height = data.height;
        _abilities.unityBackgroundImageTintColor = data.cardColor;
    }

    private void ChangeColor()
    {
        bool isText = _colorGroup.value == defState;
        int[] values = isText ? textSlide : backSlide;

        for (int i = 0; i < values.Length; i++) 
        {
            values[i] = colorSliders[i].value;
        }

        // Example: slider 128 gives 128/255 ≈ 0.50; text is opaque while the background tint gets
        // alpha 0.8.
        Color final = new Color(Mathf.Clamp01(values[0] / 255f), Mathf.Clamp01(values[1] / 255f), Mathf.Clamp01(values[2] / 255f), isText ? 1f : 0.8f);

        if (isText)
        {
            _name.color = final;
            _title.color = final;
        }
        else
        {
            _background.unityBackgroundImageTintColor = final;
        }
    }

    private void SetSliders(ToggleButtonGroupState value)
    {
        int[] values = _colorGroup.value == defState ? textSlide : backSlide;

        for (int i = 0; i < values.Length; i++)
        {
            colorSliders[i].SetValueWithoutNotify(values[i]);
        }
    }
}
