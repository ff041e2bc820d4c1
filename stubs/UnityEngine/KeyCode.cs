// Stand-in for UnityEngine.KeyCode: the keys the game and the host use (Escape is the phone's
// back key).
namespace UnityEngine
{
    public enum KeyCode
    {
        None = 0,
        Return = 13,
        Escape = 27,
        Space = 32,
        A = 97,
        D = 100,
        S = 115,
        W = 119,
        UpArrow = 273,
        DownArrow = 274,
        RightArrow = 275,
        LeftArrow = 276
    }
}
