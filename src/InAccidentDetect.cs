/*
 * Records the first-accident achievement whenever this object collides with an object on the AICar
 * layer.
 */
using UnityEngine;

public class InAccidentDetect : MonoBehaviour
{
    void OnCollisionEnter(Collision collision)
    {
        if (LayerMask.NameToLayer("AICar") == collision.gameObject.layer)
        {
            AchievementDetectRecord.RecordAchievement(AchievementDetectType.FirstInAccident);
        }
    }
}
