// Engine stand-in: a point or size in two dimensions.
namespace UnityEngine;

public record struct Vector2(float x, float y);
