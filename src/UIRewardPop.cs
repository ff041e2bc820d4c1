/*
 * Plays the reward-pop sound each time the SpecialEffectPop on the same object starts popping; the
 * sound is skipped when no PlaySoundControl exists.
 */
using System;
using UnityEngine;

public class UIRewardPop : MonoBehaviour
{
	private SpecialEffectPop specialEffectPop;

	private void Start()
	{
		specialEffectPop = gameObject.GetComponent<SpecialEffectPop>();
		specialEffectPop.OnStartPop += OnStartPop;
	}

	private void OnStartPop(GameObject gameObject)
	{
		if (SingletonDontDestroy<PlaySoundControl>.Instance)
		{
			SingletonDontDestroy<PlaySoundControl>.Instance.Play(SoundType.UI_RewardPop);
		}
	}
}
