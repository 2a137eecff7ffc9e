using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UIElements;

/// <summary>
/// The start: loads the scene, then for each typed line until the end of input sets or clicks a main-view
/// element and prints the card, the counter and the copy buffer.
/// </summary>
public static class Program
{
    public static void Main()
    {
        Scene scene = new();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            try
            {
                scene.Type(line);
            }
            catch (Exception exception)
            {
                Console.WriteLine(exception.Message);
            }
            Print(scene.cardView.rootVisualElement);
            Texture2D picture = scene.counter.sprite?.texture;
            Console.WriteLine($"Counter: position {scene.counter.rectTransform.localPosition}, size {scene.counter.rectTransform.sizeDelta}, picture {(picture == null ? "none" : $"{picture.width}x{picture.height}")}");
            Console.WriteLine($"Copy buffer: {GUIUtility.systemCopyBuffer}");
        }
    }

    /// <summary>
    /// Prints each named element with its text and the style values set on it.
    /// </summary>
    private static void Print(VisualElement element)
    {
        if (element.name != null)
        {
            IEnumerable<string> values = element.style.values.Select(value => $"{value.Key} {value.Value}");
            if (element is TextElement label) values = values.Prepend($"text \"{label.text}\"");
            Console.WriteLine($"{element.name}: {string.Join(", ", values)}");
        }
        foreach (VisualElement child in element.Children())
        {
            Print(child);
        }
    }
}
