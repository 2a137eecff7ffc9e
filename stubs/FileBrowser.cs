// Stand-in for the file-browser package: asks for the file on the console.
using System;

namespace AnotherFileBrowser.Windows;

public class FileBrowser
{
    /// <summary>
    /// Hands the typed path on; an empty answer, or the end of input, is a cancel and hands an empty
    /// string.
    /// </summary>
    public void OpenFileBrowser(BrowserProperties browserProperties, Action<string> filepath)
    {
        Console.WriteLine($"Path of the file ({browserProperties.filter}):");
        filepath(Console.ReadLine() ?? "");
    }
}
