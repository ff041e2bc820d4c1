/*
 * Fades the NGUI widget's alpha from fromAlpha toward toAlpha when StartAlphaChange is called,
 * activating the object first and hiding it afterwards if IsHideAfter is set.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class SpecialEffectAlpha : MonoBehaviour
{
    private UIWidget widget;
    [Header("Alpha")]
    [Range(0, 1)]
    public float fromAlpha = 0.2f;
    [Range(0, 1)]
    public float toAlpha = 1.0f;

    [Header("Speed")]
    public float speed = 10f;
    private float time = float.MaxValue;

    [Header("HideAfter")]
    public bool IsHideAfter = false;

    void Start()
    {
        widget = this.gameObject.GetComponent<UIWidget>();
    }

    public void StartAlphaChange()
    {
        // The widget is found in Start, so a call made before Start has run does nothing.
        if (null == widget)
            return;
        // A coroutine cannot be started on an inactive object, so the object is activated first.
        if (!this.gameObject.activeSelf)
            this.gameObject.SetActive(true);
        time = 0f;
        StartCoroutine(AlphaChange());
    }
    private IEnumerator AlphaChange()
    {
        while (time < 1)
        {
            // time grows by speed per second, so with speed 10 the loop ends after about 0.1 s.
            time += Time.deltaTime * speed;
            // MoveTowards moves from fromAlpha by at most time: going from 0.2 to 1, alpha is 0.5
            // at time 0.3 and reaches 1 at time 0.8.
            widget.alpha = Mathf.MoveTowards(fromAlpha, toAlpha, time);
            yield return new WaitForSeconds(0);
        }
        if (IsHideAfter)
        {
            this.gameObject.SetActive(false);
        }
        yield break;
    }
}
