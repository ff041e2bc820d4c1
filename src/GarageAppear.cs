/*
 * Gathers position and scale effects from this object's children and from pointControl's children,
 * then starts them in index order with staggered delays.
 */
using UnityEngine;

public class GarageAppear : MonoBehaviour {
    private SpecialEffectPosition[] effectPosition;
    private SpecialEffectScale[] effectScale;
    private SpecialEffectScale[] effectScalePoints;
    public GameObject pointControl;
    void Awake()
    {
        effectPosition = gameObject.GetComponentsInChildren<SpecialEffectPosition>();
        effectScale = gameObject.GetComponentsInChildren<SpecialEffectScale>();

        effectScalePoints = pointControl.GetComponentsInChildren<SpecialEffectScale>();
    }

    public void StartEffectAppear()
    {
        // Runs only up to the shortest of the three arrays; index 3 waits 3 × 0.04 = 0.12 seconds
        // before starting.
        for (int i = 0; i < effectPosition.Length && i < effectScale.Length && i < effectScalePoints.Length; i++)
        {
            effectScale[i].waitTime = i * 0.04f;
            effectPosition[i].waitTime = i * 0.04f;
            effectScalePoints[i].waitTime = i * 0.04f;

            effectScalePoints[i].StartEffect();
            effectScale[i].StartEffect();
            effectPosition[i].StartEffect();
        }
    }
}
