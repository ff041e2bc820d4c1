/*
 * Runs the treasure box button. It shows how many boxes are owned, refreshed once in Start and
 * then by TreasureBoxManage's change listener. Every intervalTime seconds it checks whether to
 * start the shake effect. A click pauses the game, marks the panel type as Free, opens the panel
 * and stops the shake.
 */
using System;
using UnityEngine;

public class UIPlayTreasureBox : MonoBehaviour
{
	public UIButton btnTreasureBox;

	public UILabel labTrasureBoxNum;

	public SpecialEffectShake m_SpecialEffectShake;

	public UIPlay m_uiPlay;

	public float intervalTime = 20f;

	private void Start()
	{
		UIEventListener.Get(btnTreasureBox.gameObject).onClick += OnClickTreasureBox;
		TreasureBoxManage.RegisterChangeTreasureBoxNumListener(SetTrasureBoxInfo);
		SetTrasureBoxInfo();
		// The first check runs after intervalTime and then repeats at that interval, e.g. every 20
		// s; the method name string must match CheckIsCurrentTreasureBoxState exactly.
		InvokeRepeating("CheckIsCurrentTreasureBoxState", intervalTime, intervalTime);
	}

	private void OnDestroy()
	{
		TreasureBoxManage.UnRegisterChangeTreasureBoxNumListener(SetTrasureBoxInfo);
	}

	private void CheckIsCurrentTreasureBoxState()
	{
		// It shakes only when the current box has a grade, its remaining time is zero or less, the
		// effect component is active and the treasure box panel isn't already open.
		if (TreasureBoxManage.currentTreasureBox.grade != TreasureBoxGrade.None && TreasureBoxManage.GetTreasureBoxRemainTime() <= 0f && m_SpecialEffectShake.isActiveAndEnabled && !m_uiPlay.m_uiControl.uiTreasureBox.activeSelf)
		{
			m_SpecialEffectShake.StartEffect();
		}
	}

	private void OnClickTreasureBox(GameObject button)
	{
		Singleton<GameControl>.Instance.setPause();
		// The static type is set before createTreasureBox so the panel can read it when it opens.
		UITreasureBox.uiTreasureBoxType = UITreasureBox.UITreasureBoxType.Free;
		if (m_uiPlay)
		{
			m_uiPlay.m_uiControl.createTreasureBox();
		}
		m_SpecialEffectShake.StopEffect();
	}

	private void SetTrasureBoxInfo()
	{
		labTrasureBoxNum.text = string.Empty + TreasureBoxManage.hasTreasureBoxNum;
	}
}
