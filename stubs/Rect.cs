// Engine stand-in: a rectangle.
namespace UnityEngine;

public record struct Rect(float x, float y, float width, float height);
