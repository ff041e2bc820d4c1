/*
 * Each time the object is enabled, plays the success or fail sound based on
 * SmallGameControl.EvaluateCurrentSmallGame, so a current small game must be selected by then.
 */
using UnityEngine;

public class Sound_UISuccessOrFail : MonoBehaviour 
{
    void OnEnable()
    {
        if (SmallGameControl.EvaluateCurrentSmallGame())
        {
            if (SingletonDontDestroy<PlaySoundControl>.Instance)
                SingletonDontDestroy<PlaySoundControl>.Instance.Play(SoundType.UI_Success);
        }
        else
        {
            if (SingletonDontDestroy<PlaySoundControl>.Instance)
                SingletonDontDestroy<PlaySoundControl>.Instance.Play(SoundType.UI_Fail);
        }
    }
}
