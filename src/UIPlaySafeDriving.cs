/*
 * Runs a stopwatch for a small game that counts remaining hits. Each LateUpdate adds frame time,
 * shows the elapsed time as m:ss:mmm and shows the remaining hit count. Both labels turn red at 3
 * or fewer and white above that. Settlement happens either when the count reaches 0 or on
 * SmallGameControl's settlement event. It stops the clock, pauses, stores the elapsed time as the
 * player's cross time and opens the decision panel.
 */
using UnityEngine;

public class UIPlaySafeDriving : MonoBehaviour
{
	public UILabel labTime;

	public UILabel labRemain;

	public UILabel labRemainToHit;

	private float pastTime;

	private bool isRunning;

	public UIPlay m_uiPlay;

	private void LateUpdate()
	{
		if (isRunning)
		{
			pastTime += Time.deltaTime;
			labTime.text = string.Format("{0:0}:{1:00}:{2:000}", (int)pastTime / 60, (int)pastTime % 60, (int)((pastTime - (int)pastTime) * 1000f));
			int remainToHitTimes = SmallGameControl.GetRemainToHitTimes();
			labRemainToHit.text = string.Empty + remainToHitTimes;
			// The colour checks make the labels get recoloured only when the count crosses the
			// threshold, not on every frame.
			if (remainToHitTimes <= 3 && labRemainToHit.color != Color.red)
			{
				labRemain.color = Color.red;
				labRemainToHit.color = Color.red;
			}
			else if (remainToHitTimes > 3 && labRemainToHit.color != Color.white)
			{
				labRemain.color = Color.white;
				labRemainToHit.color = Color.white;
			}
			// Reaching zero settles right away, and the cleared isRunning keeps the next frames
			// from settling again.
			if (remainToHitTimes <= 0)
			{
				OnSmallGameSettlement();
			}
		}
	}

	private void OnEnable()
	{
		// Each time the component is enabled, the stopwatch restarts from zero.
		isRunning = true;
		pastTime = 0f;
		GameControl.RegisterOnPauseListener(OnGamePause);
		GameControl.RegisterOnResumeListener(OnGameResume);
		SmallGameControl.RegisterOnSmallGameSettlementListener(OnSmallGameSettlement);
	}

	private void OnDisable()
	{
		GameControl.UnRegisterOnPauseListener(OnGamePause);
		GameControl.UnRegisterOnResumeListener(OnGameResume);
		SmallGameControl.UnRegisterOnSmallGameSettlementListener(OnSmallGameSettlement);
	}

	private void OnGamePause()
	{
		isRunning = false;
	}

	private void OnGameResume()
	{
		isRunning = true;
	}

	private void OnSmallGameSettlement()
	{
		isRunning = false;
		Singleton<GameControl>.Instance.setPause();
		SmallGameControl.SetCurrentPlayerCrossTime(pastTime);
		m_uiPlay.setPlaySmallGameType(false);
		m_uiPlay.setActive(false);
		m_uiPlay.m_uiControl.createSmallGameDecision();
	}
}
