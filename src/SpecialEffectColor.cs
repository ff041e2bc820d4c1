/*
 * Drives an NGUI widget's color between fromColor and toColor over durationTime seconds. Once
 * stops at toColor, Loop restarts from fromColor after each pass, and PingPang goes there and
 * back. Start finds the widget, sets the rate and, if OnAwake is set, begins the effect at once;
 * StartEffect begins it again on demand.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class SpecialEffectColor : MonoBehaviour
{
    public enum EffectType
    { 
        Once = 1,
        Loop = 2,
        PingPang = 3,
    }
    public EffectType effectType = EffectType.Once;
    public float durationTime = 0.5f;
    public Color fromColor;
    public Color toColor;
    private float timeSpeed;
    private UIWidget widget;
    [Header("OnAwake")]
    public bool OnAwake = true;

    void Start()
    {
        // time advances at this rate per second: the default 0.5 s gives 2, so one pass from 0 to
        // 1 takes half a second.
        timeSpeed = 1.0f / durationTime;
        widget = this.gameObject.GetComponent<UIWidget>();
        if (null != widget && OnAwake)
            StartCoroutine(EffectColor());
    }

    /// <summary>
    /// Started by name, and only once Start has found a widget.
    /// </summary>
    public void StartEffect()
    {
        if (null != widget)
            StartCoroutine("EffectColor");
    }

    private IEnumerator EffectColor()
    {
        float time = 0;
        switch (effectType)
        {
            case EffectType.Once:
                // Color.Lerp clamps t to 1, so the last frame lands exactly on toColor even when
                // time overshoots.
                while (time <= 1)
                {
                    time += Time.deltaTime * timeSpeed;
                    widget.color = Color.Lerp(fromColor, toColor, time);
                    yield return new WaitForSeconds(0);
                }
                break;
            case EffectType.Loop:
                while (true)
                {
                    time += Time.deltaTime * timeSpeed;
                    // Wrapping to 0 makes the color snap back to fromColor at the start of each
                    // pass.
                    if (time > 1)
                        time = 0;
                    widget.color = Color.Lerp(fromColor, toColor, time);
                    yield return new WaitForSeconds(0);
                }
            case EffectType.PingPang:
                while (true)
                {
                    time += Time.deltaTime * timeSpeed;
                    // Forward from 0 to 1, back from 1 to 2; on the frame time passes 2 it is
                    // reset to 0 and the color is left unchanged.
                    if (time <= 1)
                        widget.color = Color.Lerp(fromColor, toColor, time);
                    else if (time <= 2)
                        widget.color = Color.Lerp(toColor, fromColor, time - 1);
                    else
                        time = 0;
                    yield return new WaitForSeconds(0);
                }
        }
        // Reached after Once finishes, or for any value that matches no case.
        yield break;
    }
}
