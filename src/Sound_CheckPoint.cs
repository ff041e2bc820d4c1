/*
 * Plays the checkpoint sound when a PlayerPathPoint-tagged object enters this trigger, except for
 * the first point in the current game's player path list.
 */
using UnityEngine;

public class Sound_CheckPoint : MonoBehaviour 
{
    void OnTriggerEnter(Collider other)
    {
        if (other.transform.gameObject.CompareTag("PlayerPathPoint"))
        {
            if (SmallGameControl.GetCurrentTrialPlayerPathPionts() && !ReferenceEquals(SmallGameControl.GetCurrentTrialPlayerPathPionts().list_Points[0].gameObject, other.gameObject))
            {
                if (SingletonDontDestroy<PlaySoundControl>.Instance)
                    SingletonDontDestroy<PlaySoundControl>.Instance.Play(SoundType.UI_CheckPoint);
            }
        }
    }
}
