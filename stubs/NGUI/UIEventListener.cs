// Stand-in for NGUI's UIEventListener: plain delegate fields that UICamera calls on a tap or a press.
using UnityEngine;

public class UIEventListener : MonoBehaviour
{
    public delegate void VoidDelegate(GameObject go);
    public delegate void BoolDelegate(GameObject go, bool state);

    public VoidDelegate onClick;
    public BoolDelegate onPress;

    /// <summary>
    /// The listener on the object, added when missing.
    /// </summary>
    public static UIEventListener Get(GameObject go)
    {
        UIEventListener listener = go.GetComponent<UIEventListener>();
        if (listener == null) listener = go.AddComponent<UIEventListener>();
        return listener;
    }
}
