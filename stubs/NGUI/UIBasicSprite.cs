// Stand-in for NGUI's UIBasicSprite: the sprite base that keeps the fill amount (0..1).
using UnityEngine;

public abstract class UIBasicSprite : UIWidget
{
    protected float mFillAmount = 1f;

    public float fillAmount
    {
        get { return mFillAmount; }
        set { mFillAmount = Mathf.Clamp01(value); }
    }
}
