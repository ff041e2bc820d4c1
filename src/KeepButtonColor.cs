/*
 * Copies the button's default color into its hover, pressed and disabled colors, so the button
 * looks the same in every state.
 */
using UnityEngine;

public class KeepButtonColor : MonoBehaviour
{
    void Awake()
    {
        UIButton button = gameObject.GetComponent<UIButton>();
        if (null != button)
        {
            //切换场景的时候 按钮没有灰色

            button.hover = button.defaultColor;
            button.pressed = button.defaultColor;
            button.disabledColor = button.defaultColor;
        }
    }
}
