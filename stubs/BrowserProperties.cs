// Stand-in for the file-browser package: what the browser offers.
namespace AnotherFileBrowser.Windows;

public class BrowserProperties
{
    public string filter;
    public int filterIndex;
}
