/*
 * Runs a stopwatch for a trial small game. OnEnable resets it and subscribes to pause, resume and
 * settlement events, and LateUpdate shows the elapsed time and then adds frame time. On settlement
 * it records the time as the player's cross time, leaves small-game mode, opens the decision panel
 * and pauses.
 */
using UnityEngine;

public class UIPlayTrial : MonoBehaviour
{
	public UILabel lab_time;

	private float pastTime;

	private bool isRunning;

	public UIPlay m_uiPlay;

	private void LateUpdate()
	{
		if (isRunning)
		{
			// The label is written before the increment, so it shows the total up to the previous
			// frame.
			lab_time.text = string.Format("{0:0}:{1:00}:{2:000}", (int)pastTime / 60, (int)pastTime % 60, (int)((pastTime - (int)pastTime) * 1000f));
			pastTime += Time.deltaTime;
		}
	}

	private void OnEnable()
	{
		isRunning = true;
		pastTime = 0f;
		GameControl.RegisterOnPauseListener(OnGamePause);
		GameControl.RegisterOnResumeListener(OnGameResume);
		SmallGameControl.RegisterOnSmallGameSettlementListener(OnSmallGameFinish);
	}

	private void OnDisable()
	{
		GameControl.UnRegisterOnPauseListener(OnGamePause);
		GameControl.UnRegisterOnResumeListener(OnGameResume);
		SmallGameControl.UnRegisterOnSmallGameSettlementListener(OnSmallGameFinish);
	}

	private void OnSmallGameFinish()
	{
		isRunning = false;
		SmallGameControl.SetCurrentPlayerCrossTime(pastTime);
		m_uiPlay.setPlaySmallGameType(false);
		m_uiPlay.setActive(false);
		m_uiPlay.m_uiControl.createSmallGameDecision();
		Singleton<GameControl>.Instance.setPause();
	}

	private void OnGamePause()
	{
		isRunning = false;
	}

	private void OnGameResume()
	{
		isRunning = true;
	}
}
