/*
 * Plays the checkpoint sound each time a collider on the LayerManage.PlayerCar layer enters this
 * trigger.
 */
using UnityEngine;

public class Sound_CheckPointTrigger : MonoBehaviour 
{
    void OnTriggerEnter(Collider other)
    {
        if (LayerManage.PlayerCar == other.gameObject.layer)
        {
            if (SingletonDontDestroy<PlaySoundControl>.Instance)
                SingletonDontDestroy<PlaySoundControl>.Instance.Play(SoundType.UI_CheckPoint);
        }
    }
}
