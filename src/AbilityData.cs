/*
 * Keeps the editor's ability panel and the card preview in step with an ability-count slider.
 * Start caches the card's "Data" style and the Primary, Secondary and Tertiary foldouts in that
 * order, so list index 0 to 2 matches slider counts 1 to 3. CountChange, driven by the slider,
 * stores the count on the shared CharacterData, hides foldouts past the count and moves the card's
 * ability block.
 */
using System.Collections.Generic;
using UnityEngine.UIElements;
using UnityEngine;

public class AbilityData : MonoBehaviour
{
    [SerializeField] private UIDocument mainview;
    [SerializeField] private UIDocument cardView;
    [SerializeField] private CharacterData characterData;
    List<Foldout> _mainAbilities = new();
    IStyle _cardAbilities;

    void Start()
    {
        VisualElement cardRoot = cardView.rootVisualElement;
        _cardAbilities = cardRoot.Q<VisualElement>("Data").style;

        VisualElement root = mainview.rootVisualElement;
        root.Q<SliderInt>("AbilityCount").RegisterValueChangedCallback(evt => CountChange(evt.newValue));
        string[] names = new string[] { "Primary", "Secondary", "Tertiary" };

        foreach (string item in names)
        {
            Foldout foldout = root.Q<Foldout>(item);
            _mainAbilities.Add(foldout);
        }
    }

    /// <summary>
    /// Sets the character's ability count and shows the first count ability foldouts, hiding the rest;
    /// a foldout that becomes visible again starts collapsed.
    /// </summary>
    private void CountChange(int count)
    {
        // CharacterData.ToString serializes only this many abilities.
        characterData.abilityCount = count;
        for (int i = 0; i < _mainAbilities.Count; i++)
        {
            bool toggle = i < count;

            if(_mainAbilities[i].style.display == DisplayStyle.None && toggle)
            {
                _mainAbilities[i].value = false;
            }
            _mainAbilities[i].style.display = toggle ? DisplayStyle.Flex : DisplayStyle.None;
        }

        // Counts 1, 2 and 3 set the offset to -205, -101 and 0; any other count leaves the
        // previous offset in place.
        switch (count)
        {
            case 1: _cardAbilities.bottom = -205f; return;
            case 2: _cardAbilities.bottom = -101f; return;
            case 3: _cardAbilities.bottom = 0f; return;
        }
    }
}
