using System;
using UnityEngine;

public class UIRewardPop : MonoBehaviour
{
	private SpecialEffectPop specialEffectPop;

	private void Start()
	{
		specialEffectPop = base.gameObject.GetComponent<SpecialEffectPop>();
		SpecialEffectPop specialEffectPop2 = specialEffectPop;
		specialEffectPop2.OnStartPop = (SpecialEffectPop.VoidDelegateGame)Delegate.Combine(specialEffectPop2.OnStartPop, new SpecialEffectPop.VoidDelegateGame(OnStartPop));
	}

	private void OnStartPop(GameObject gameObject)
	{
		if ((bool)SingletonDontDestroy<PlaySoundControl>.Instance)
		{
			SingletonDontDestroy<PlaySoundControl>.Instance.Play(SoundType.UI_RewardPop);
		}
	}
}
