/*
 * Drives the daily gift button shown during play, updating its label and effect every frame. The
 * label reads strEnd with the effect off once DailyGiftManage.IsOpenAllDailyGift is true. It reads
 * strRoll with the effect playing while a gift is enabled. Otherwise it shows an mm:ss countdown,
 * built from frame time summed in pastTime against DailyGiftManage.GetCurrentWaitOpenGiftTime.
 * When that countdown runs out, it calls DailyGiftManage.EnableDailyGiftState. Game pause and
 * resume callbacks stop and restart the whole update, and a click pauses the game and asks the UI
 * control to create the gift panel.
 */
using System;
using UnityEngine;

public class UIPlayDailyGift : MonoBehaviour
{
	/// <summary>
	/// Whole second of pastTime at which the countdown text was last written; starting at -1 makes
	/// the first countdown frame always write.
	/// </summary>
	private int lastPastTime = -1;

	private bool running = true;

	private string strEnd = "End";

	private string strRoll = "Roll";

	public UIButton btnDailyGift;

	public UILabel labCountDownTime;

	public SpecialEffectFrameAnimation specialEffectFrameAnimation;

	private float pastTime;

	public UIPlay m_uiPlay;

	private void Awake()
	{
		UIEventListener.Get(btnDailyGift.gameObject).onClick += OnClickDailyGift;
		GameControl.RegisterOnPauseListener(OnGamePause);
		GameControl.RegisterOnResumeListener(OnGameResume);
	}

	private void OnDestroy()
	{
		GameControl.UnRegisterOnPauseListener(OnGamePause);
		GameControl.UnRegisterOnResumeListener(OnGameResume);
	}

	private void OnGamePause()
	{
		running = false;
		// Pausing also stops the effect, but resuming doesn't restart it; LateUpdate turns it back
		// on the next frame a gift is ready.
		specialEffectFrameAnimation.Enable = false;
	}

	private void OnGameResume()
	{
		running = true;
	}

	private void LateUpdate()
	{
		if (!running)
		{
			return;
		}
		if (DailyGiftManage.IsOpenAllDailyGift())
		{
			pastTime = 0f;
			if (!labCountDownTime.text.Equals(strEnd))
			{
				labCountDownTime.text = strEnd;
			}
			if (specialEffectFrameAnimation.Enable)
			{
				specialEffectFrameAnimation.Enable = false;
			}
			DailyGiftManage.EnableDailyGiftState();
			return;
		}
		if (DailyGiftManage.GetDailyGiftEnableState())
		{
			pastTime = 0f;
			if (!specialEffectFrameAnimation.Enable)
			{
				specialEffectFrameAnimation.Enable = true;
			}
			if (!labCountDownTime.text.Equals(strRoll))
			{
				labCountDownTime.text = strRoll;
			}
			return;
		}
		pastTime += Time.deltaTime;
		float currentWaitOpenGiftTime = DailyGiftManage.GetCurrentWaitOpenGiftTime();
		float remainTime = currentWaitOpenGiftTime - pastTime;
		if (remainTime >= 0f)
		{
			// The label is rebuilt only when the whole-second part of pastTime changes, e.g.
			// pastTime 3.2 and then 3.9 writes once, not twice.
			if (lastPastTime != (int)pastTime)
			{
				// Minutes and seconds come from the truncated remainder, e.g. remainTime 125.4
				// gives 2 and 5, shown as "02:05".
				labCountDownTime.text = string.Format("{0:00}:{1:00}", (int)remainTime / 60, (int)remainTime % 60);
				if (specialEffectFrameAnimation.Enable)
				{
					specialEffectFrameAnimation.Enable = false;
				}
				lastPastTime = (int)pastTime;
			}
			return;
		}
		// The timer goes back to zero, so any later countdown starts fresh from the manager's wait
		// time.
		pastTime = 0f;
		if (!specialEffectFrameAnimation.Enable)
		{
			specialEffectFrameAnimation.Enable = true;
		}
		if (!labCountDownTime.text.Equals(strRoll))
		{
			labCountDownTime.text = strRoll;
		}
		DailyGiftManage.EnableDailyGiftState();
	}

	private void OnClickDailyGift(GameObject button)
	{
		Singleton<GameControl>.Instance.setPause();
		m_uiPlay.m_uiControl.createDailyGift();
	}
}
