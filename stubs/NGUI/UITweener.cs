// Stand-in for NGUI's UITweener: the base of the tweens, stepped by Update while enabled.
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
    public float duration = 1f;

    protected float mFactor = 0f;

    protected virtual void Update()
    {
        mFactor += duration > 0f ? Time.deltaTime / duration : 1f;
        if (mFactor >= 1f)
        {
            mFactor = 1f;
            OnUpdate(1f);
            enabled = false;
            return;
        }
        OnUpdate(mFactor);
    }

    /// <summary>
    /// Applies the tween at factor 0 (from) .. 1 (to).
    /// </summary>
    protected abstract void OnUpdate(float factor);
}
