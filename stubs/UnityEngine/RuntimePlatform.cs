// Stand-in for UnityEngine.RuntimePlatform.
namespace UnityEngine
{
    public enum RuntimePlatform
    {
        WindowsEditor = 7,
        Android = 11
    }
}
