/*
 * Asset describing one category: its icon, card tint color, width and height.
 */
using UnityEngine;

[CreateAssetMenu(menuName = "Data/Category")]
public class Category_Editor : ScriptableObject
{
    public Sprite icon;
    public Color cardColor;
    public float width;
    public float height;
}
