// Stand-in for NGUI's UIButtonColor: the state colours of a button, shown on the widget of the same object.
using UnityEngine;

public class UIButtonColor : MonoBehaviour
{
    public Color hover = new Color(225f / 255f, 200f / 255f, 150f / 255f, 1f);
    public Color pressed = new Color(183f / 255f, 163f / 255f, 123f / 255f, 1f);
    public Color disabledColor = Color.gray;

    protected Color mDefaultColor;
    protected bool mInitDone = false;
    // Stands in for the collider: NGUI turns it off to disable a button, so no tap reaches the object.
    internal bool mColliderEnabled = true;

    public Color defaultColor
    {
        get
        {
            if (!mInitDone) OnInit();
            return mDefaultColor;
        }
        set
        {
            if (!mInitDone) OnInit();
            mDefaultColor = value;
            UpdateColor();
        }
    }

    public virtual bool isEnabled
    {
        get { return enabled && mColliderEnabled; }
        set
        {
            if (!mInitDone) OnInit();
            mColliderEnabled = value;
            UpdateColor();
        }
    }

    protected virtual void OnInit()
    {
        mInitDone = true;
        UIWidget w = GetComponent<UIWidget>();
        mDefaultColor = w != null ? w.color : Color.white;
    }

    protected void UpdateColor()
    {
        UIWidget w = GetComponent<UIWidget>();
        if (w != null) w.color = isEnabled ? mDefaultColor : disabledColor;
    }
}
