// Engine stand-in: JSON of an object's public fields.
using System.Text.Encodings.Web;
using System.Text.Json;

namespace UnityEngine;

public static class JsonUtility
{
    /// <summary>
    /// Also writes public properties and skips private SerializeField fields, unlike Unity, which
    /// writes only fields, those included.
    /// </summary>
    public static string ToJson(object obj, bool prettyPrint) => JsonSerializer.Serialize(obj, obj.GetType(), new JsonSerializerOptions
    {
        IncludeFields = true,
        WriteIndented = prettyPrint,
        Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping
    });
}
