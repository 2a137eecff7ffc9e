// Engine stand-in: a sent request, which has finished when it is returned.
namespace UnityEngine.Networking;

public class UnityWebRequestAsyncOperation
{
    public bool isDone => true;
}
