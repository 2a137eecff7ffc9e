// Engine stand-in: maths helpers.
using System;

namespace UnityEngine;

public static class Mathf
{
    public static float Clamp01(float value) => Math.Clamp(value, 0f, 1f);
}
