// Engine stand-in: a colour, each channel 0 to 1.
namespace UnityEngine;

public record struct Color(float r, float g, float b, float a);
