// Stand-in for the namespace UnityEngine.UI: the scripts import it but use none of its types; a
// namespace exists in C# only while it holds a type.
namespace UnityEngine.UI
{
    internal static class UIPlaceholder
    {
    }
}
