// Engine stand-in: names a data asset in the editor's create menu; no editor runs here.
using System;

namespace UnityEngine;

public class CreateAssetMenuAttribute : Attribute
{
    public string menuName;
    public string fileName;
}
