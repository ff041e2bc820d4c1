/*
 * Plays the pickup sound only the first time the player car enters after each enable, and never
 * while TreasureBoxManage reports the treasure boxes full. OnEnable re-arms the flag.
 */
using UnityEngine;

public class Sound_GetItem : MonoBehaviour
{
    private bool isHited = false;

    void OnEnable ()
    {
        isHited = false;
    }
    
    void OnTriggerEnter(Collider other)
    {
        if (TreasureBoxManage.IsFullMyreasureBox() || isHited)
            return;
        if (LayerMask.NameToLayer("PlayerCar") == other.gameObject.layer)
        {
            isHited = true;
            if (SingletonDontDestroy<PlaySoundControl>.Instance)
                SingletonDontDestroy<PlaySoundControl>.Instance.Play(SoundType.UI_GetItem);
        }
    }

}
