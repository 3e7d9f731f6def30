// Stand-in for Unity's SendMessageOptions: whether a message nobody answers is logged as an error.
namespace UnityEngine
{
    public enum SendMessageOptions
    {
        RequireReceiver = 0,
        DontRequireReceiver = 1
    }
}
