/*
 * Shared asset listing categories plus the selected one's index, icon and size.
 */
using UnityEngine;

public class Categories : ScriptableObject
{
    public Category_Editor[] categories;
    public Sprite icon;
    public float width;
    public float height;
    public int index = 1;
}
