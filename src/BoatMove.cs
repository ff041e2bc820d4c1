/*
 * Moves an object back and forth: it travels along its forward axis at speed units per second and
 * turns to face the other way after each durationTime seconds.
 */
using UnityEngine;

public class BoatMove : MonoBehaviour {
    public float speed = 100.0f;             //速度
    public float durationTime = 20.0f;       //单趟航行时间
    private float time = 0;                  //时间戳

	// Update is called once per frame
	private void Update () {
        transform.Translate(transform.forward * speed * Time.deltaTime, Space.World);

        time += Time.deltaTime;
        if ( time > durationTime)
        {
            transform.forward = -transform.forward;
            time = 0;
        }
	}
}
