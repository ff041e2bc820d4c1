// Stand-in for the namespace UnityEngine.Assertions: imported by TreasureBox.cs, nothing in it is
// used; a namespace exists in C# only while it holds a type.
namespace UnityEngine.Assertions
{
    internal static class AssertionsPlaceholder
    {
    }
}
