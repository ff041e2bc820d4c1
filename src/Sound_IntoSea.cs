/*
 * Plays the into-sea sound each time a collider on the PlayerCar layer enters this trigger.
 */
using UnityEngine;

public class Sound_IntoSea : MonoBehaviour 
{
    void OnTriggerEnter(Collider other)
    {
        if (LayerMask.NameToLayer("PlayerCar") == other.gameObject.layer)
        {
            if (SingletonDontDestroy<PlaySoundControl>.Instance)
                SingletonDontDestroy<PlaySoundControl>.Instance.Play(SoundType.UI_IntoSea);
        }
    }
}
