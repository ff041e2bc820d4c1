/*
 * Waits waitTime seconds after StartEffect, then slides the object's local position from
 * fromPosition to toPosition over durationTime seconds.
 */
using UnityEngine;
using System.Collections;

public class SpecialEffectPosition : MonoBehaviour {
    /// <summary>
    /// 进入前的等待时间
    /// </summary>
    public float waitTime;
    /// <summary>
    /// 坐标
    /// </summary>
    [Header("Position")]
    public Vector3 fromPosition = new Vector3(0,0,0);
    public Vector3 toPosition = new Vector3(0,0,0);
    /// <summary>
    /// 持续时间
    /// </summary>
    public float durationTime = 1.0f;
	// Use this for initialization
	void Start () {
	
	}

    public void StartEffect()
    {
        StartCoroutine(EffectPosition());
    }

	void OnEnable()
	{
		// An enabled object starts at its end position; only StartEffect moves it back to
		// fromPosition.
		this.transform.localPosition = toPosition;
	}

    IEnumerator EffectPosition()
    {

        //设置初始坐标为起始坐标
        this.transform.localPosition = fromPosition;


        /*------------------待机-------------*/

        float time = 0;

        // Even with waitTime 0 this loop yields one frame before the slide begins.
        while (time <= waitTime)
        {
            time += Time.deltaTime;
            yield return new WaitForSeconds(0);
        }


        /*--------------动画执行-----------------*/

        time = 0;

        //执行动画
        while (time <= 1.0f)
        {
            // t reaches 1 after durationTime seconds; Vector3.Lerp clamps t, so the final
            // overshooting step already lands on toPosition.
            time += Time.deltaTime * (1 / durationTime);

            this.transform.localPosition = Vector3.Lerp(fromPosition, toPosition, time);

            yield return new WaitForSeconds(0);
        }

		this.transform.localPosition = toPosition;
    }
}
