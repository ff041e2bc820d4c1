/*
 * Counters body roll on one axle. Each physics step it measures how far each wheel's suspension is
 * extended, then pushes the two wheels in opposite directions in proportion to the difference. It
 * uses the left wheel's spring stiffness and rigidbody for both wheels.
 */
using UnityEngine;

/// <summary>
/// 防侧倾杆：同一车轴左右两个车轮的悬挂压缩量不同时，按差值施加相反的力，减少车身侧倾。
/// </summary>
public class CarAntiRollBar : MonoBehaviour
{
    public CarWheel carWheelL;      //左边的车轮
    public CarWheel carWheelR;      //右边的车轮

    [HideInInspector]
    public float AntiRollFactor = 0.8f;     //防侧倾弹簧系数(CarControl每帧同步)

    private void FixedUpdate()
    {
        WheelCollider _wheelL = carWheelL.getWheelCollider();
        WheelCollider _wheelR = carWheelR.getWheelCollider();
        WheelHit _hit;

        // 悬挂行程：0为完全压缩，1为完全伸展(离地)
        float _travelL = 1f;
        float _travelR = 1f;
        bool _groundedL = _wheelL.GetGroundHit(out _hit);
        if (_groundedL)
            _travelL = (-_wheelL.transform.InverseTransformPoint(_hit.point).y - _wheelL.radius) / _wheelL.suspensionDistance;
        bool _groundedR = _wheelR.GetGroundHit(out _hit);
        if (_groundedR)
            _travelR = (-_wheelR.transform.InverseTransformPoint(_hit.point).y - _wheelR.radius) / _wheelR.suspensionDistance;

        // Travel 0.5 against 0.2, with factor 0.8 and spring 35000, gives 8400 N. That pushes the
        // more extended left wheel down and the right wheel up. An airborne wheel counts as travel
        // 1 but receives no force.
        float _antiRollForce = (_travelL - _travelR) * AntiRollFactor * _wheelL.suspensionSpring.spring;
        Rigidbody _rigidbody = _wheelL.attachedRigidbody;
        if (_groundedL)
            _rigidbody.AddForceAtPosition(_wheelL.transform.up * -_antiRollForce, _wheelL.transform.position);
        if (_groundedR)
            _rigidbody.AddForceAtPosition(_wheelR.transform.up * _antiRollForce, _wheelR.transform.position);
    }
}
