// Stand-in for UnityEngine.TextAsset: the text of a data file loaded through Resources.
namespace UnityEngine
{
    public class TextAsset : Object
    {
        public string text { get; internal set; }
    }
}
