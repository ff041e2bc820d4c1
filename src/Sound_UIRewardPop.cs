/*
 * Subscribes in Start to the SpecialEffectPop on the same object and plays the reward pop sound
 * each time that component raises OnStartPop.
 */
using UnityEngine;

public class Sound_UIRewardPop : MonoBehaviour 
{
    private SpecialEffectPop specialEffectPop;

	// Use this for initialization
	void Start () 
    {
        specialEffectPop = this.gameObject.GetComponent<SpecialEffectPop>();
        specialEffectPop.OnStartPop += OnStartPop;
	}

    private void OnStartPop(GameObject gameObject)
    {
        if (SingletonDontDestroy<PlaySoundControl>.Instance)
            SingletonDontDestroy<PlaySoundControl>.Instance.Play(SoundType.UI_RewardPop);
    }
}
