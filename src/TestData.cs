/// <summary>
/// One ability of a character, as CharacterData serializes it.
/// </summary>
[System.Serializable]
public class TestData
{
    public string _name;
    public string _details;
    public int abilitySpeed;
    public bool _isActive;
}
