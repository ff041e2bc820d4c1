/*
 * Base for panels driven by SpecialEffectControl. The Front methods raise isShowState or
 * isHideState before an effect and the Back methods clear them after it, so subclasses can ignore
 * input mid-transition. An override that does not call base leaves its flag unchanged.
 */
using UnityEngine;

/// <summary>
/// 使用UI显示/隐藏特效的面板基类，由同物体上的SpecialEffectControl驱动：
/// 特效开始前调用Front，特效全部结束后调用Back
/// </summary>
public class UISpecialEffectUser : MonoBehaviour
{
    /// <summary>
    /// 正在显示（从HelpShowFront到HelpShowBack）
    /// </summary>
    [HideInInspector]
    public bool isShowState;
    /// <summary>
    /// 正在隐藏（从HelpHideFront到HelpHideBack）
    /// </summary>
    [HideInInspector]
    public bool isHideState;

    public virtual void HelpShowFront()
    {
        isShowState = true;
    }

    public virtual void HelpShowBack()
    {
        isShowState = false;
    }

    public virtual void HelpHideFront()
    {
        isHideState = true;
    }

    public virtual void HelpHideBack()
    {
        isHideState = false;
    }
}
