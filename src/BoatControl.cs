/*
 * Bobs and rocks an object from its starting pose. Start records the position and rotation, and
 * each frame Update sets height and tilt from sines and a cosine of a phase that grows by a tenth
 * of the frame time.
 */
using UnityEngine;

public class BoatControl : MonoBehaviour {
    /// <summary>
    /// Static, so every boat shares one sea level.
    /// </summary>
    static public float seaLevelHeight  = 0.5f;              //海平面高度

    private float currentAngle = 0;                          //当前角度
    private Vector3 originPosition = Vector3.zero;           //原始位置
    private Vector3 originEulerAngles = Vector3.zero;        //原始角度
    public float angleSpeedX = 6.0f;                         //X轴角度变化速度
    public float angleSpeedY = 3.0f;                         //Y轴角度变化速度
    public float angleSpeedZ = 2.0f;                         //Z轴角度变化速度
    public float chassisHeight = 0.8f;                       //小船底盘高度

    //获取起始状态
    private void Start()
    {
        originPosition = transform.position;
        originEulerAngles = transform.eulerAngles;
    }

    void Update()
    {
        if (currentAngle > 360)
        {
            currentAngle = 0;
        }

        //默认海平面高度
        Vector3 v3_position = originPosition;           
        // Height swings 0.5 above and below sea level plus chassis height. The phase is multiplied
        // by Rad2Deg before Sin, which takes radians, so a phase rate of 0.1 per second moves the
        // argument by about 5.7 radians per second.
        v3_position.y = Mathf.Sin(currentAngle * Mathf.Rad2Deg) * 0.5f + seaLevelHeight + chassisHeight;
        transform.position = v3_position;


        Vector3 v3_eulerAngles = Vector3.zero;
        // The angleSpeed fields act as tilt amplitudes in degrees around the original angles, not
        // as rates.
        v3_eulerAngles.x = Mathf.Sin(currentAngle * Mathf.Rad2Deg) * angleSpeedX;
        v3_eulerAngles.z = Mathf.Cos(currentAngle * Mathf.Rad2Deg) * angleSpeedY;
        v3_eulerAngles.y = Mathf.Sin(currentAngle * Mathf.Rad2Deg) * angleSpeedZ;
        v3_eulerAngles += originEulerAngles;
        transform.eulerAngles = v3_eulerAngles;

        currentAngle += Time.deltaTime * 0.1f;
    }
}
