// Stand-in for NGUI's UICamera: the UI camera and the tap, press and drag dispatch that the console host calls.
using UnityEngine;

public class UICamera : MonoBehaviour
{
    /// <summary>
    /// The camera that handles UI events: the one that has the UICamera.
    /// </summary>
    public static Camera currentCamera;

    void Awake()
    {
        currentCamera = GetComponent<Camera>();
    }

    /// <summary>
    /// A tap on the object: UIEventListener.onClick, the button's onClick list, then the OnClick
    /// message. A hidden object or a disabled button (its collider is off) gets nothing.
    /// </summary>
    public static void Click(GameObject go)
    {
        if (!CanTouch(go)) return;
        UIEventListener listener = go.GetComponent<UIEventListener>();
        if (listener != null && listener.onClick != null) Handle(() => listener.onClick(go));
        UIButton button = go.GetComponent<UIButton>();
        if (button != null && button.isEnabled) Handle(() => EventDelegate.Execute(button.onClick));
        go.SendMessage("OnClick");
    }

    /// <summary>
    /// A press (true) or a release (false): UIEventListener.onPress, then the OnPress(bool) message.
    /// </summary>
    public static void Press(GameObject go, bool pressed)
    {
        if (!CanTouch(go)) return;
        UIEventListener listener = go.GetComponent<UIEventListener>();
        if (listener != null && listener.onPress != null) Handle(() => listener.onPress(go, pressed));
        go.SendMessage("OnPress", pressed);
    }

    /// <summary>
    /// A drag by delta: the OnDrag(Vector2) message, which a UIDragScrollView passes to its scroll view.
    /// </summary>
    public static void Drag(GameObject go, Vector2 delta)
    {
        if (!CanTouch(go)) return;
        go.SendMessage("OnDrag", delta);
    }

    // A handler that throws is logged and the frame goes on, as with a message.
    static void Handle(System.Action handler)
    {
        try { handler(); }
        catch (System.Exception e) { EngineHost.Report(e); }
    }

    static bool CanTouch(GameObject go)
    {
        if (go == null || !go.activeInHierarchy) return false;
        UIButtonColor button = go.GetComponent<UIButtonColor>();
        return button == null || button.mColliderEnabled;
    }
}
