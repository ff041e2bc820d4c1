/*
 * Sets the width of the UISprite on the same object, looking the sprite up on the first call and
 * caching it.
 */
using UnityEngine;

/// <summary>
/// 宽度可变的进度条图片（与UISprite放在同一物体上）
/// </summary>
[RequireComponent(typeof(UISprite))]
public class UISpriteDynamic : MonoBehaviour
{
    private UISprite mSprite;

    /// <summary>
    /// 设置进度条宽度（像素）
    /// </summary>
    public void SetWidth(int width)
    {
        if (null == mSprite)
            mSprite = this.gameObject.GetComponent<UISprite>();
        mSprite.width = width;
    }
}
