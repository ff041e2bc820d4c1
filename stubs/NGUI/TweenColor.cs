// Stand-in for NGUI's TweenColor: tweens the colour of the widget on the same object.
using UnityEngine;

public class TweenColor : UITweener
{
    public Color from = Color.white;
    public Color to = Color.white;

    protected override void OnUpdate(float factor)
    {
        UIWidget w = GetComponent<UIWidget>();
        if (w != null) w.color = Color.Lerp(from, to, factor);
    }
}
