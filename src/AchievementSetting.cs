/*
 * Defers AchievementControl.InitCheck to the end of the first frame, after other objects have run
 * their Awake and Start.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// 成就初始类.
/// </summary>
public class AchievementSetting : MonoBehaviour
{

	void Start()
	{
		StartCoroutine(StartEnd());
	}
	
	IEnumerator StartEnd()
	{
		yield return new WaitForEndOfFrame();
		AchievementControl.Instance.InitCheck();
	}
}
