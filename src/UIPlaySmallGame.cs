/*
 * Runs the entry panel for a small game. setSmallGameInfo acts only when the level type is
 * GameMode: it stores the info, shows the game name as the title and shows or hides the panel. The
 * start button starts the small game, fires its enter hook, hides the play UI, opens the start
 * panel and switches this panel off. HelpShowFront hides the normal content and plays the tutorial
 * tip while the tutorial operation state is on.
 */
using System;
using UnityEngine;

public class UIPlaySmallGame : UISpecialEffectUser
{
	public GameObject normal;

	public UIButton btnStart;

	public UILabel labTitle;

	public UIPlay m_uiPlay;

	private SmallGameInfoStruct m_smallGameInfo;

	private void Awake()
	{
		UIEventListener.Get(btnStart.gameObject).onClick += OnClickStart;
	}

	private void OnClickStart(GameObject button)
	{
		Singleton<GameControl>.Instance.StartSmallGame();
		SmallGameControl.Implement_OnSmallGameEnter();
		m_uiPlay.setActive(false);
		m_uiPlay.m_uiControl.createSmallGameStart();
		// The inherited show and hide flags are cleared, because the panel is then switched off
		// straight through NGUITools rather than through SpecialEffectControl.
		isShowState = false;
		isHideState = false;
		NGUITools.SetActive(gameObject, false);
	}

	public void setSmallGameInfo(SmallGameInfoStruct smallGameInfo, bool state)
	{
		if (GlobalData.GetGameLevelType() == GameLevelType.GameMode)
		{
			m_smallGameInfo = smallGameInfo;
			InitPlaySmallGameUIInfo();
			SpecialEffectControl.SetActive(gameObject, state, dynamic: false);
		}
	}

	private void InitPlaySmallGameUIInfo()
	{
		// With no stored info, the title keeps whatever text it already had.
		if (m_smallGameInfo != null)
		{
			labTitle.text = m_smallGameInfo.smallGameName;
		}
	}

	public override void HelpShowFront()
	{
		if (TutorialManage.GetTutorialOperationState())
		{
			NGUITools.SetActive(normal, false);
			Singleton<UIEffect>.Instance.uiEffectTip.Play(UIEffectTip.TipType.Tutorial);
		}
		else
		{
			NGUITools.SetActive(normal, true);
		}
	}
}
