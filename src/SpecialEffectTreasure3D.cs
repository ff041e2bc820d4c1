/*
 * Places the box model at a screen point, converted through the NGUI camera. A coroutine then
 * moves it toward target over durationTime seconds and hides it on arrival.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// 捡到宝箱的特效: 宝箱模型从屏幕上的拾取点飞到界面上的宝箱按钮.
/// </summary>
public class SpecialEffectTreasure3D : MonoBehaviour
{
    public Transform effectObject;                         //飞行的宝箱
    public Transform target;                               //飞到的位置 (界面宝箱按钮)
    public float durationTime = 1f;

    public void startUpEffect(Vector3 screenPosition)
    {
        // Stops a flight still running, so a new pickup restarts from the new point instead of two
        // coroutines moving the same object.
        StopCoroutine("FlyToTarget");
        Camera uiCamera = UICamera.currentCamera;
        // With no current UI camera, the box starts from wherever it last was.
        if (null != uiCamera)
            effectObject.position = uiCamera.ScreenToWorldPoint(screenPosition);
        NGUITools.SetActive(effectObject.gameObject, true);
        StartCoroutine("FlyToTarget");
    }

    IEnumerator FlyToTarget()
    {
        Vector3 fromPosition = effectObject.position;
        float time = 0f;
        while (time < 1f)
        {
            time += Time.deltaTime / durationTime;
            // target.position is read every frame, so a moving target is followed. Lerp clamps t,
            // so the last step lands exactly on the target.
            effectObject.position = Vector3.Lerp(fromPosition, target.position, time);
            yield return null;
        }
        NGUITools.SetActive(effectObject.gameObject, false);
    }
}
