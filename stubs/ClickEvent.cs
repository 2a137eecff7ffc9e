// Engine stand-in: the event of a click.
namespace UnityEngine.UIElements;

public class ClickEvent
{
}
