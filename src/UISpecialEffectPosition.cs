/*
 * Animates localPosition between two points: show moves from fromPosition to toPosition, hide
 * moves back, each after a waitTime delay. At the end it snaps to the target and raises the
 * matching finish callback.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// 显示时从fromPosition移动到toPosition，隐藏时移回fromPosition
/// </summary>
public class UISpecialEffectPosition : UISpecialEffect
{
    /// <summary>
    /// 进入前的等待时间
    /// </summary>
    public float waitTime;
    /// <summary>
    /// 坐标
    /// </summary>
    [Header("Position")]
    public Vector3 fromPosition = new Vector3(0, 0, 0);
    public Vector3 toPosition = new Vector3(0, 0, 0);
    /// <summary>
    /// 持续时间
    /// </summary>
    public float durationTime = 0.3f;

    public override void ShowUI()
    {
        StartCoroutine(EffectPosition(fromPosition, toPosition, true));
    }

    public override void HideUI()
    {
        StartCoroutine(EffectPosition(toPosition, fromPosition, false));
    }

    IEnumerator EffectPosition(Vector3 from, Vector3 to, bool isShow)
    {
        //设置初始坐标为起始坐标
        this.transform.localPosition = from;

        /*------------------待机-------------*/
        float time = 0;
        while (time <= waitTime)
        {
            time += Time.deltaTime;
            // WaitForSeconds(0) resumes on a later frame, so the delay adds frame times until the
            // total exceeds waitTime.
            yield return new WaitForSeconds(0);
        }

        /*--------------动画执行-----------------*/
        time = 0;
        while (time <= 1.0f)
        {
            // Progress grows by deltaTime/durationTime each frame; with 0.3 s at 60 fps each frame
            // adds about 0.056, so 1 is passed after roughly 18 frames.
            time += Time.deltaTime * (1 / durationTime);
            this.transform.localPosition = Vector3.Lerp(from, to, time);
            yield return new WaitForSeconds(0);
        }

        this.transform.localPosition = to;
        if (isShow)
            ShowUIFinish();
        else
            HideUIFinish();
    }
}
