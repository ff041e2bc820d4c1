/*
 * Shows the quit-confirmation dialog. Back, Esc and, on Android, the platform's full-screen exit
 * closed event all hide the small full-screen view and close the dialog. Confirm calls Platform's
 * quit handling and then Application.Quit. On show, it sets the slide targets of the up and down
 * position effects from the screen height, spacing them wider when Platform's small full-screen
 * view is ready.
 */
using UnityEngine;

//退出游戏
public class UIExit : UISpecialEffectUser
{
    public UIButton btnBack;
    public UIButton btnConfirm;

    public GameObject other;//其他UI界面

    public UIControl m_uiControl;

    public Camera uiCamera;

    public UISpecialEffectPosition uiSpecialEffectPositionUp;
    public UISpecialEffectPosition uiSpecialEffectPositionDown;

    private void Awake()
    {
        // Overwrites any UIControl set in the Inspector with the nearest one in the parents.
        m_uiControl = this.gameObject.GetComponentInParent<UIControl>();
        UIEventListener.Get(btnBack.gameObject).onClick += OnClickBack;
        UIEventListener.Get(btnConfirm.gameObject).onClick += OnClickConfirm;
    }

    void OnClickBack(GameObject button)
    {
        Platform.HideFullScreenSmall();
        SpecialEffectControl.SetActive(this.gameObject, false);
    }
    void OnClickConfirm(GameObject button)
    {
        // Platform's OnApplicationQuit is called by hand before the application quits.
        Platform.Instance.OnApplicationQuit();
        Application.Quit();
    }

    void OnEnable()
    {
        m_uiControl.RegisterOnEscListener(OnClickEsc);
        // The platform listener is registered only on Android, matching the Android-only removal
        // in OnDisable.
        if (Application.platform == RuntimePlatform.Android)
        {
            Platform.Instance.RegisterFullScreenExitClosedListener(OnClickEsc);
        }
    }

    void OnDisable()
    {
        m_uiControl.UnRegisterOnEscListener(OnClickEsc);
        if (Application.platform == RuntimePlatform.Android)
        {
            Platform.Instance.UnRegisterFullScreenExitClosedListener(OnClickEsc);
        }
    }

    void OnClickEsc()
    {
        OnClickBack(null);
    }

    public override void HelpShowFront()
    {
        Vector3 leftDownInUISurface = new Vector3(800 * 0.5f, 480 * 0.5f, 0);
        // The screen's top-right corner in UIControl's local space; its y is used as the vertical
        // reach of the slide targets.
        leftDownInUISurface = m_uiControl.transform.InverseTransformPoint(uiCamera.ScreenToWorldPoint(new Vector3(Screen.width, Screen.height, 0)));
        if (Platform.IsFullScreenSmallReady())
        {
            // Example: a y of 240 puts the targets at ±180 when the small full-screen view is
            // ready, and at ±40 otherwise.
            uiSpecialEffectPositionUp.toPosition = new Vector3(0, leftDownInUISurface.y * 3 * 0.25f, 0);
            uiSpecialEffectPositionDown.toPosition = new Vector3(0, -leftDownInUISurface.y * 3 * 0.25f, 0);

        }
        else
        {
            uiSpecialEffectPositionUp.toPosition = new Vector3(0, leftDownInUISurface.y * 1 / 6, 0);
            uiSpecialEffectPositionDown.toPosition = new Vector3(0, -leftDownInUISurface.y * 1 / 6, 0);
      
        }
        NGUITools.SetActive(other, true);
        // The small full-screen exit view is shown after the sibling UI is turned on.
        Platform.ShowFullScreenExitSmall();
    }
    public override void HelpHideFront()
    {
        NGUITools.SetActive(other, false);
    }
}
