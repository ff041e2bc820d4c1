// Stand-in for NGUI's NGUITools: showing and hiding objects.
using UnityEngine;

public static class NGUITools
{
    /// <summary>
    /// Shows or hides the object. NGUI's compatibility rule that also activates the children when
    /// all of them are inactive is not copied: only the object itself changes.
    /// </summary>
    public static void SetActive(GameObject go, bool state)
    {
        if (go != null) go.SetActive(state);
    }

    public static bool GetActive(Behaviour mb)
    {
        return mb != null && mb.enabled && mb.gameObject.activeInHierarchy;
    }
}
