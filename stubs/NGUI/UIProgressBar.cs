// Stand-in for NGUI's UIProgressBar: keeps its value (0..1); it draws nothing.
using UnityEngine;

public class UIProgressBar : MonoBehaviour
{
    protected float mValue = 1f;

    public float value
    {
        get { return mValue; }
        set { mValue = Mathf.Clamp01(value); }
    }
}
