/*
 * Forwards NGUI's OnPress message to OnPressEvent, which subclasses override; here it does
 * nothing.
 */
using UnityEngine;

/// <summary>
/// 按钮按下/抬起特效的基类：接收NGUI的OnPress消息并转给OnPressEvent，
/// 子类使用继承的animationCurve
/// </summary>
public class UIButtonEffect : SpecialEffect
{
    void OnPress(bool isPressed)
    {
        OnPressEvent(isPressed);
    }

    protected virtual void OnPressEvent(bool onPress)
    {
    }
}
