/*
 * Base show/hide effect whose default ShowUI and HideUI finish at once. Subclasses run their
 * animation and then call ShowUIFinish or HideUIFinish, which invoke the callbacks only when they
 * are set.
 */
using UnityEngine;

/// <summary>
/// UI显示/隐藏特效的基类。SpecialEffectControl在Awake中设置两个完成回调，
/// 特效结束时必须调用对应的回调
/// </summary>
public class UISpecialEffect : MonoBehaviour
{
    public delegate void VoidDelegate();

    [System.NonSerialized]
    public VoidDelegate OnShowUIFinish;
    [System.NonSerialized]
    public VoidDelegate OnHideUIFinish;

    public virtual void ShowUI()
    {
        ShowUIFinish();
    }

    public virtual void HideUI()
    {
        HideUIFinish();
    }

    protected void ShowUIFinish()
    {
        if (null != OnShowUIFinish)
            OnShowUIFinish();
    }

    protected void HideUIFinish()
    {
        if (null != OnHideUIFinish)
            OnHideUIFinish();
    }
}
