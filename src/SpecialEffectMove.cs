/*
 * Moves the object along moveDirection times sportSpeed per second, in its own local space, for
 * moveTime seconds after StartMove, then deactivates it if IsHideAfter is set.
 */
using UnityEngine;
using System.Collections;

public class SpecialEffectMove : MonoBehaviour {
    /// <summary>
	/// IsHide设置成彻底去除
	/// </summary>
    [Header("HideAfter")]
    public bool IsHideAfter;
	/// <summary>
	/// 方向
	/// </summary>
    [Header("Direction")]
    public Vector3 moveDirection = new Vector3(0,0, 0);
	/// <summary>
	/// pan动时长
	/// </summary>
    [Header("Time")]
	public float moveTime = 5.0f;
	/// <summary>
	/// 移动速度
	/// </summary>
    [Header("Speed")]
    public float sportSpeed =10;
    /// <summary>
    /// 计时器
    /// </summary>
    private float time = float.MaxValue;
    
	// Use this for initialization
	void Start () {

	}
    /// <summary>
    /// 开始移动
    /// </summary>
    public void StartMove()
    {
		// Unity cannot run a coroutine on an inactive object, so the object is switched on first.
		if (!gameObject.activeSelf)
		{
			gameObject.SetActive(true);
		}
        time = 0;
        // Stopping by name first keeps a restart from leaving two Move loops translating at once.
        StopCoroutine("Move");
        StartCoroutine("Move");
    }

    IEnumerator Move()
    {
		while(time< moveTime)
        {
            time += Time.deltaTime;
            transform.Translate(moveDirection * sportSpeed * Time.deltaTime, Space.Self);
            yield return new WaitForSeconds(0);
        }

        if (IsHideAfter)
        {
            this.gameObject.SetActive(false);
        }

    }

}
