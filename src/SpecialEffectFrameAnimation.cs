/*
 * Plays a looping frame animation on two child transforms. Update advances a frame counter at
 * about speed frames per second and copies that frame's Z rotation from floorFrame and arrowFrame
 * onto tran_Floor and tran_Arrow. The Enable property switches the component on or off and snaps
 * both transforms back to frame zero's rotation.
 */
using UnityEngine;

public class SpecialEffectFrameAnimation : MonoBehaviour {

    public Transform tran_Edge;
    public Transform tran_Arrow;
    public Transform tran_Floor;

    /// <summary>
    /// Must stay at most 16, the length of the frame arrays, or indexing past their end throws.
    /// </summary>
    public int FrameCount =16;
    public float speed = 13;

    private float time=0;
    private int index=0;

    private Vector3[] edgeFrame=new Vector3[]{Vector3.zero,Vector3.zero,Vector3.zero,Vector3.zero
                                              ,new Vector3(0,0,22.5f),new Vector3(0,0,22.5f),new Vector3(0,0,22.5f),new Vector3(0,0,22.5f)
                                              ,Vector3.zero,Vector3.zero,Vector3.zero,Vector3.zero
                                              ,new Vector3(0,0,22.5f),new Vector3(0,0,22.5f),new Vector3(0,0,22.5f),new Vector3(0,0,22.5f),
                                                };
    /// <summary>
    /// Alternates 0 and -5 degrees on Z, so the arrow ticks back and forth on every frame.
    /// </summary>
    private Vector3[] arrowFrame = new Vector3[] { Vector3.zero,new Vector3(0,0,-5),
                                                   Vector3.zero, new Vector3(0, 0, -5),
                                                   Vector3.zero, new Vector3(0, 0, -5),
                                                   Vector3.zero, new Vector3(0, 0, -5),
                                                   Vector3.zero, new Vector3(0, 0, -5),
                                                   Vector3.zero, new Vector3(0, 0, -5),
                                                   Vector3.zero, new Vector3(0, 0, -5),
                                                   Vector3.zero, new Vector3(0, 0, -5)
                                                 };
    /// <summary>
    /// Steps -22.5 degrees on Z per frame, so 16 frames make one full 360-degree turn before
    /// wrapping.
    /// </summary>
    private Vector3[] floorFrame = new Vector3[]{ new Vector3(0,0,0)
                                                        ,  new Vector3(0,0,-22.5f)
                                                        ,  new Vector3(0,0,-45)
                                                        ,  new Vector3(0,0,-67.5f)
                                                        ,  new Vector3(0,0,-90)
                                                        ,  new Vector3(0,0,-112.5f)
                                                        ,  new Vector3(0,0,-135)
                                                        ,  new Vector3(0,0,-157.5f)
                                                        ,  new Vector3(0,0,-180)
                                                        ,  new Vector3(0,0,-202.5f)
                                                        ,  new Vector3(0,0,-225)
                                                        ,  new Vector3(0,0,-247.5f)
                                                        ,  new Vector3(0,0,-270)
                                                        ,  new Vector3(0,0,-292.5f)
                                                        ,  new Vector3(0,0,-315)
                                                        ,  new Vector3(0,0,-337.5f)
                                                            };

    /// <summary>
    /// Setting this resets only the rotations, not time or index, so a re-enabled animation resumes
    /// from the frame it had reached.
    /// </summary>
    public bool Enable {

        get{return this.enabled;}
        set {
            this.enabled = value;

            tran_Floor.localEulerAngles = floorFrame[0];
            tran_Arrow.localEulerAngles = arrowFrame[0];
        }
    }


	void Update () {

        // time rises by speed per second and is reset to 0, not reduced by 1, once it passes 1.
        // With speed 13 and 0.02 s frames it gains 0.26 a frame, so the animation advances every
        // 4th frame.
        time += Time.deltaTime * speed;
        if (time >= 1)
        {
            // The wrap is checked before indexing, so index stays within 0 to FrameCount-1.
            if (index >= FrameCount) index = 0;
            tran_Floor.localEulerAngles = floorFrame[index];
            tran_Arrow.localEulerAngles = arrowFrame[index];
            index++;
            time = 0;
        }
	}
}
