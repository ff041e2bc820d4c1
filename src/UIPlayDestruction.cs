/*
 * Runs the countdown for a timed small game. OnEnable loads remainTime from the current small
 * game's limitTime, and Update subtracts frame time while isRunning. On even frames it shows the
 * time as m : ss : mmm along with the score against requirementCount. When time runs out it stops
 * itself, pauses the game, leaves small-game mode, hides the play UI and opens the decision panel.
 */
using UnityEngine;

public class UIPlayDestruction : UISpecialEffectUser
{
	public UILabel labTime;

	public UILabel labTotal;

	private float remainTime = 60f;

	private bool isRunning = true;

	public UIPlay m_uiPlay;

	private void Update()
	{
		if (isRunning)
		{
			setDestruction();
		}
	}

	private void OnEnable()
	{
		setSmallGameStart();
		GameControl.RegisterOnPauseListener(OnGamePause);
		GameControl.RegisterOnResumeListener(OnGameResume);
	}

	private void OnDisable()
	{
		GameControl.UnRegisterOnPauseListener(OnGamePause);
		GameControl.UnRegisterOnResumeListener(OnGameResume);
	}

	private void setDestruction()
	{
		remainTime -= Time.deltaTime;
		// Time is subtracted on every frame, but the labels are refreshed only on even frame
		// counts.
		if (Time.frameCount % 2 != 0)
		{
			return;
		}
		if (remainTime > 0f)
		{
			// For example, 75.25 seconds gives 1, 15 and 250, shown as "1 : 15 : 250".
			labTime.text = string.Format("{0:0} : {1:00} : {2:000}", (int)remainTime / 60, (int)remainTime % 60, (int)((remainTime - (int)remainTime) * 1000f));
			labTotal.text = "Total : " + SmallGameControl.GetCurrentScore() + " / " + SmallGameControl.GetCurrentSmallGameInfo().requirementCount;
		}
		else
		{
			setSmallGameFinish();
			labTime.text = string.Format("{0:0} : {1:00} : {2:000}", 0, 0, 0);
		}
	}

	private void setSmallGameFinish()
	{
		// Clearing isRunning first keeps Update from calling this method again on the next frame.
		isRunning = false;
		Singleton<GameControl>.Instance.setPause();
		m_uiPlay.setPlaySmallGameType(false);
		m_uiPlay.setActive(false);
		m_uiPlay.m_uiControl.createSmallGameDecision();
	}

	public void setSmallGameStart()
	{
		isRunning = true;
		remainTime = SmallGameControl.GetCurrentSmallGameInfo().limitTime;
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
