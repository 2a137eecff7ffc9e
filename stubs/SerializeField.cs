// Engine stand-in: marks a private field that the scene sets.
using System;

namespace UnityEngine;

public class SerializeField : Attribute
{
}
