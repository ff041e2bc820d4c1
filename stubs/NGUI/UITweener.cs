// Stand-in for NGUI's UITweener: the base of the tweens, stepped by Update while enabled.
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
    public enum Style
    {
        Once,
        Loop,
        PingPong,
    }

    public Style style = Style.Once;
    public float duration = 1f;

    protected float mFactor = 0f;

    protected virtual void Update()
    {
        mFactor += duration > 0f ? Time.deltaTime / duration : 1f;
        float sample = mFactor;
        if (style == Style.Loop)
        {
            if (mFactor > 1f) mFactor -= (float)System.Math.Floor(mFactor);
            sample = mFactor;
        }
        else if (style == Style.PingPong)
        {
            if (mFactor > 2f) mFactor -= 2f * (float)System.Math.Floor(mFactor * 0.5f);
            sample = mFactor > 1f ? 2f - mFactor : mFactor;
        }
        else if (mFactor >= 1f)
        {
            mFactor = 1f;
            OnUpdate(1f);
            enabled = false;
            return;
        }
        OnUpdate(sample);
    }

    /// <summary>
    /// Applies the tween at factor 0 (from) .. 1 (to).
    /// </summary>
    protected abstract void OnUpdate(float factor);
}
