/// <summary>
/// The categories in the order of Categories.categories, which Card_colors indexes by value.
/// </summary>
public enum CategoryNames
{
    Innocent,
    Traitor,
    Neutral
}
