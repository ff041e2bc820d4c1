/*
 * Exposes an editable animation curve that runs from key (0,0) to key (1,1) by default.
 */
using UnityEngine;

public class SpecialEffect : MonoBehaviour
{
    public AnimationCurve animationCurve = new AnimationCurve(new Keyframe(0, 0, 0, 1), new Keyframe(1, 1, 1, 0));
}
