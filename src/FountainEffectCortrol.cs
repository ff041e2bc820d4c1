/*
 * Moves one effect through a list of fixed world positions in a loop, stepping every intervalTime
 * seconds. The starting position is set in Start from currentIndex.
 */
using UnityEngine;

/// <summary>
/// 喷雾(洗车机)特效在几个位置之间轮换, Sound_Scene 的喷雾声跟随 fountainEffectPositions[currentIndex].
/// </summary>
public class FountainEffectCortrol : MonoBehaviour
{
    public Transform fountainEffect;
    public Vector3[] fountainEffectPositions;
    public float intervalTime = 30f;                       //换位置的间隔

    public int currentIndex = 0;

    private float time = 0f;

    void Start()
    {
        SetPosition();
    }

    void Update()
    {
        time += Time.deltaTime;
        // The timer is reset to 0 rather than reduced, so time over the interval is dropped.
        if (time > intervalTime)
        {
            time = 0f;
            // The index wraps around; with 3 positions it runs 0, 1, 2, 0.
            currentIndex = (currentIndex + 1) % fountainEffectPositions.Length;
            SetPosition();
        }
    }

    private void SetPosition()
    {
        if (null != fountainEffect)
            fountainEffect.position = fountainEffectPositions[currentIndex];
    }
}
