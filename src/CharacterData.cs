/*
 * Character asset that turns its name and first abilityCount abilities into indented JSON through
 * JsonUtility. Each ability is copied into plain DTOs first, and the full name is not included.
 */
using System.Collections.Generic;
using UnityEngine;

[CreateAssetMenu(fileName = "Character", menuName = "Data/Character")]
public class CharacterData : ScriptableObject
{
    public string _fullName;
    public string _name;
    public TestData[] abilities;

    public override string ToString()
    {
        List<AbilityDTO> main_abilities = new();
        // abilities must hold at least abilityCount entries or indexing throws; AbilityData sets
        // the count from its slider.
        for(int i = 0; i < abilityCount; i++)
        {
            AbilityDTO ability = new AbilityDTO
            {
                name = abilities[i]._name,
                details = abilities[i]._details,
                abilitySpeed = abilities[i].abilitySpeed,
                isActive = abilities[i]._isActive
            };
            main_abilities.Add(ability);
        }

        CharacterDTO characterData = new CharacterDTO
        {
            name = _name,
            abilities = main_abilities
        };
        return JsonUtility.ToJson(characterData, true);
    }

    public int abilityCount = 1;

    /// <summary>
    /// Marked Serializable so JsonUtility writes its fields.
    /// </summary>
    [System.Serializable]
    private class CharacterDTO
    {
        public string name;
        public List<AbilityDTO> abilities;
    }

    [System.Serializable]
    public class AbilityDTO
    {
        public string name;
        public string details;
        public int abilitySpeed;
        public bool isActive;
    }
}
