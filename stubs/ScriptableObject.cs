// Engine stand-in: the base of a data asset, a plain object here.
namespace UnityEngine;

public class ScriptableObject
{
}
