/*
 * One box in a BoxGroup. While original, it is a trigger that reports PlayerCar contacts to its
 * parent group. addRigidbody turns it into a solid physics body of rigidbodyMass, and
 * recoveryOriginal removes that body and returns the box to its stored pose.
 */
using UnityEngine;

public class BoxDetect : MonoBehaviour {
    public BoxGroup thisParent;                 //父亲节点
    public float rigidbodyMass = 40;            //质量

    private Rigidbody m_rigidbody;

    /// <summary>
    /// These are never set in this class, so other code must fill them before recoveryOriginal;
    /// otherwise the box snaps to the world origin with zero rotation.
    /// </summary>
    [HideInInspector]
    public Vector3 originPosition = Vector3.zero;       //原始位置
    [HideInInspector]
    public Vector3 originEulerAngles = Vector3.zero;    //原始角度
    private bool isOriginal = true;

    //碰撞器设置为Trigger类型之后的碰撞处理
    private void OnTriggerEnter(Collider other)
    {
        if (isOriginal && LayerMask.NameToLayer("PlayerCar") == other.gameObject.layer)
        {
            thisParent.DetectTriggerEnter(transform, other.transform);
        }
    }

    //增加Rigidbody组件
    public void addRigidbody()
    {
        isOriginal = false;
        GetComponent<Collider>().isTrigger = false;

        m_rigidbody = gameObject.AddComponent<Rigidbody>();
        m_rigidbody.mass = rigidbodyMass;
    }

    //恢复初值
    public void recoveryOriginal()
    {
        isOriginal = true;
        GetComponent<Collider>().isTrigger = true;
        if (null != m_rigidbody)
        {
            DestroyImmediate(m_rigidbody);
        }
        transform.position = originPosition;
        transform.rotation = Quaternion.Euler(originEulerAngles);
    }
}
