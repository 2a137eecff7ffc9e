// Stand-in for the engine's view loading: builds elements from a view file, and sets an element's
// member from text as a view attribute does.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace UnityEngine.UIElements;

public static class UxmlLoader
{
    public static VisualElement Load(string path) => Build(XElement.Load(path));

    /// <summary>
    /// Sets the property that an attribute names, low-value naming lowValue; an EnumField's value is
    /// read as its type.
    /// </summary>
    public static void Set(VisualElement element, string attribute, string text)
    {
        PropertyInfo property = element.GetType().GetProperty(Regex.Replace(attribute, "-(.)", match => match.Groups[1].Value.ToUpperInvariant()));
        Type type = element is EnumField field && property.Name == "value" ? field.type : property.PropertyType;
        property.SetValue(element, Parse(text, type));
    }

    private static VisualElement Build(XElement xml)
    {
        Type type = typeof(VisualElement).Assembly.GetType("UnityEngine.UIElements." + xml.Name.LocalName) ?? typeof(VisualElement);
        VisualElement element = (VisualElement)Activator.CreateInstance(type);
        foreach (XAttribute attribute in xml.Attributes().Where(attribute => !attribute.IsNamespaceDeclaration))
        {
            Set(element, attribute.Name.LocalName, attribute.Value);
        }
        foreach (XElement child in xml.Elements())
        {
            element.Add(Build(child));
        }
        return element;
    }

    /// <summary>
    /// Numbers are invariant; a Vector2 or Rect is its numbers split by commas, e.g. 100,400; a
    /// ToggleButtonGroupState is a 1 or 0 a button.
    /// </summary>
    private static object Parse(string text, Type type)
    {
        if (type == typeof(string)) return text;
        if (type == typeof(Type)) return Type.GetType(text, true);
        if (type.IsEnum) return Enum.Parse(type, text);
        if (type == typeof(ToggleButtonGroupState)) return new ToggleButtonGroupState(text);
        if (type.IsPrimitive) return Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
        return Activator.CreateInstance(type, text.Split(',').Select(number => (object)float.Parse(number, CultureInfo.InvariantCulture)).ToArray());
    }
}
