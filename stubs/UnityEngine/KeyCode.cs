// Stand-in for UnityEngine.KeyCode: the keys the game and the host use (Escape is the phone's
// back key).
namespace UnityEngine
{
    public enum KeyCode
    {
        Escape = 27,
        A = 97,
        D = 100,
        S = 115,
        W = 119
    }
}
