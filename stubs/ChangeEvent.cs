// Engine stand-in: the event of a field's value changing.
namespace UnityEngine.UIElements;

public record ChangeEvent<T>(T previousValue, T newValue);
