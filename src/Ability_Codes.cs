/*
 * Wires three copy buttons: two put the text of the full-ability and notes labels on the system
 * clipboard, and the third puts the character's JSON there.
 */
using UnityEngine.UIElements;
using UnityEngine;

public class Ability_Codes : MonoBehaviour
{
    [SerializeField] private UIDocument mainDocument;
    public CharacterData data;
    Label fullAbility;
    Label fullNotes;

    void Start()
    {
        VisualElement root = mainDocument.rootVisualElement;
        fullAbility = root.Q<Label>("AB_FULL");
        fullNotes = root.Q<Label>("NOTES_FULL");

        root.Q<Button>("AB_Copy").RegisterCallback<ClickEvent>(evt => CopyCode(fullAbility));
        root.Q<Button>("Note_Copy").RegisterCallback<ClickEvent>(evt => CopyCode(fullNotes));

        Button button = root.Q<Button>("JsonCopy");
        button.clickable.clicked += () => CopyJson();
    }

    private void CopyCode(Label output)
    {
        GUIUtility.systemCopyBuffer = output.text;
    }

    private void CopyJson()
    {
        // CharacterData overrides ToString to return indented JSON of the name and the first
        // abilityCount abilities.
        GUIUtility.systemCopyBuffer = data.ToString();
    }
}
