/*
 * Dents the car's meshes on hard impacts, plays sparks, camera shake and sound, and can animate
 * the damage back out. Start keeps each mesh's undamaged vertex array as a reference. On medium
 * quality or above, OnCollisionEnter pushes vertices near the contact points, with each vertex
 * kept within maxDeform of that reference. Effects fire only when no wheel collider takes part.
 * UseRepair starts a coroutine that blends the vertices back to the reference.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 小车损失表现形象类。
/// </summary>
public class CarDamage : MonoBehaviour
{
    /// <summary>
    /// DeformMesh reads its m_centerOfMass without a null check, so that marker must be set.
    /// </summary>
    private CarControl m_carControl;             //小车控制
    private CarAudio m_carAudio;             //小车声音

    public GameObject allContactSparkles;    //碰撞后发出的特效
    public float minForce = 2.5f;           //最小的破坏力
    public float multiplier = 0.1f;         //碰撞后变形，数值越大车辆变形越大
    public float deformRadius = 1f;         //变形半径
    public float deformNoise = 0.1f;        //噪音感，变形后有不规则感
    public float maxDeform = 0.2f;          //最大变形程度
    public int maxContactSparkleCount = 5;  //最大碰撞后发出的特效数
    /// <summary>
    /// Start appends particle systems to whatever the inspector put here. CollisionParticles moves
    /// and replays every entry.
    /// </summary>
    public List<ParticleSystem> contactSparkeList = new List<ParticleSystem>();

    public MeshFilter[] DeformMeshes;
    /// <summary>
    /// Mesh.vertices returns a copy, so these stay the undeformed shape while the live meshes
    /// change.
    /// </summary>
    private Vector3[][] m_meshVertices;
    /// <summary>
    /// Set in Start. OnCollisionEnter has a local of the same name, hence this.length there.
    /// </summary>
    private int length;

    private Quality MemoryQuality = Quality.High;
    private void Awake()
    {
        m_carControl = transform.GetComponent<CarControl>();
        m_carAudio = gameObject.GetComponent<CarAudio>();
        // Uses the lower of the two qualities, compared as enum integers.
        MemoryQuality = (Quality)Mathf.Min((int)(QuailtyManage.GetCMemoryQuality()), (int)(QuailtyManage.GetGMemoryQuality()));
    }

    void Start()
    {
        length = DeformMeshes.Length;
        m_meshVertices = new Vector3[length][];
        for (int i = 0; i < length; i++)
        {
            m_meshVertices[i] = new Vector3[DeformMeshes[i].mesh.vertices.Length];
            m_meshVertices[i] = DeformMeshes[i].mesh.vertices;
        }

        if (null != SingletonDontDestroy<CarCommonSetting>.Instance)
        {
            // Stops at maxContactSparkleCount or at the end of the shared array, whichever comes
            // first.
            for (int i = 0; i < maxContactSparkleCount && i < SingletonDontDestroy<CarCommonSetting>.Instance.contactSparkles.Length; i++)
            {
                //根据制定数量获取碰撞后发出的粒子特效
                GameObject tempGameObject = SingletonDontDestroy<CarCommonSetting>.Instance.contactSparkles[i];
                ParticleSystem[] tempParticleSystemList = tempGameObject.GetComponentsInChildren<ParticleSystem>();
                for (int j = 0; j < tempParticleSystemList.Length; j++)
                {
                    // Stopped so nothing plays until a collision.
                    tempParticleSystemList[j].Stop();
                }
                contactSparkeList.AddRange(tempParticleSystemList);
            }
        }
    }

    /// <summary>
    /// 当发生碰撞后车辆的变形效果
    /// </summary>
    /// <param name="mesh">网格模型</param>
    /// <param name="originalMesh">原始的网格</param>
    /// <param name="localTransform">局部空间信息</param>
    /// <param name="contactPoints">碰撞点</param>
    /// <param name="contactForce">碰撞力</param>
    private void DeformMesh(Mesh mesh, Vector3[] originalMesh, Transform localTransform, ContactPoint[] contactPoints, Vector3 contactForce)
    {
        // 获取受力后网格模型所有的顶点向量
        Vector3[] vertices = mesh.vertices;

        // 在碰撞力作用的情况下，检查网格顶点的位置是否和碰撞位置相差不多，若是相差太多则车辆不会发生损坏
        foreach (ContactPoint contact in contactPoints)
        {
            // Contacts that involve a wheel collider never dent the body.
            if (contact.thisCollider.GetType() == typeof(WheelCollider) || contact.otherCollider.GetType() == typeof(WheelCollider))
            {
                continue;
            }

            // Moves the contact into this mesh's local space, where its vertices live.
            Vector3 point = localTransform.InverseTransformPoint(contact.point);

            for (int i = 0; i < vertices.Length; i++)
            {
                float distance = (point - vertices[i]).magnitude;

                if (distance < deformRadius)
                {
                    // The push falls off linearly with distance. For example, radius 1 at distance
                    // 0.25 gives 0.75 of contactForce, plus random noise.
                    vertices[i] += contactForce * (deformRadius - distance) / deformRadius + Random.onUnitSphere * deformNoise;

                    Vector3 deform = vertices[i] - originalMesh[i];      // 限速变形程度

                    // Measured from the original vertex, so repeated hits still can't move a
                    // vertex more than maxDeform in total.
                    if (deform.magnitude > maxDeform)
                    {
                        vertices[i] = originalMesh[i] + deform.normalized * maxDeform;
                    }
                }
            }
        }

        GetComponent<Rigidbody>().centerOfMass = new Vector3(m_carControl.m_centerOfMass.localPosition.x, m_carControl.m_centerOfMass.localPosition.y, m_carControl.m_centerOfMass.localPosition.z);

        mesh.vertices = vertices;

        // Recalculate the corrected normals
        mesh.RecalculateNormals();

        // Recalculate the corrected bounding box, which is used to tell where to draw the mesh
        mesh.RecalculateBounds();
    }

    /// <summary>
    /// 有碰撞时发出的特效和碰撞车辆的变形
    /// </summary>
    private void OnCollisionEnter(Collision collision)
    {
        int length = collision.contacts.Length;
        // Below minForce, for example a 2 unit/s bump against the default 2.5, nothing happens at
        // all.
        if (length < 1 || collision.relativeVelocity.magnitude < minForce)
        {
            return;
        }

        // 若是当前手机模式较高则显示破坏形状
        if (MemoryQuality >= Quality.Medium)
        {
            // For example, 20 units/s along local z × 0.1 × 0.1 gives 0.2, which already reaches
            // the default maxDeform at the contact point.
            Vector3 contactForce = transform.InverseTransformDirection(collision.relativeVelocity) * multiplier * 0.1f;

            for (int i = 0; i < this.length; ++i)
            {
                DeformMesh(DeformMeshes[i].mesh, m_meshVertices[i], DeformMeshes[i].transform, collision.contacts, contactForce);
            }
        }

        bool normalCollider = true;        //是否是普通的碰撞器碰撞
        length = collision.contacts.Length;
        for (int i = 0; i < length; i++)
        {
            // One wheel contact is enough to suppress the sparks, shake and sound.
            if (collision.contacts[i].thisCollider.GetType() == typeof(WheelCollider) || collision.contacts[i].otherCollider.GetType() == typeof(WheelCollider))
            {
                normalCollider = false;
                break;
            }
        }
        if (normalCollider)
        {
            //添加碰撞后发出的特效
            CollisionParticles(collision.contacts[0].point);

            //添加碰撞后相机抖动
            Singleton<CamCarControl>.Instance.m_camSmoothFollow.Collision(collision);

            //播放碰撞声音特效
            m_carAudio.MyOnCollisionEnter(collision);
        }
    }

    #region 添加粒子特效
    /// <summary>
    /// 添加粒子特效
    /// </summary>
    /// <param name="contactPoint">碰撞点</param>
    private void CollisionParticles(Vector3 contactPoint)
    {
        for (int i = 0; i < contactSparkeList.Count; i++)
        {
            // Stopping first makes Play restart the effect from its beginning at the new spot.
            if (contactSparkeList[i].isPlaying)
            {
                contactSparkeList[i].Stop();
            }
            contactSparkeList[i].transform.position = contactPoint;
            contactSparkeList[i].Play();
        }
    }
    #endregion

    #region 修复
    /// <summary>
    /// 小车使用了修车道具
    /// </summary>
    public void UseRepair()
    {
        StartCoroutine(DynamicUseRepair());
    }

    /// <summary>
    /// 小车开始动态修车
    /// </summary>
    /// <returns>修车特效</returns>
    IEnumerator DynamicUseRepair()
    {
        float time = 0f;
        while (time < 1f)
        {
            // Runs until about 20 seconds of Time.deltaTime have built up. The blend factor grows
            // each pass, and the last pass, at 1 or more, lands exactly on the saved shape.
            time += Time.deltaTime * 0.05f;
            for (int i = 0; i < length; i++)
            {
                // Reads the current vertices each pass, so every blend starts from the previous
                // result.
                Vector3[] tempVertices = new Vector3[DeformMeshes[i].mesh.vertices.Length];
                tempVertices = DeformMeshes[i].mesh.vertices;
                for (int j = 0; j < tempVertices.Length; j++)
                {
                    tempVertices[j] = Vector3.Lerp(tempVertices[j], m_meshVertices[i][j], time);
                }
                DeformMeshes[i].mesh.vertices = tempVertices;
                // Recalculate the corrected normals
                DeformMeshes[i].mesh.RecalculateNormals();

                // Recalculate the corrected bounding box, which is used to tell where to draw the mesh
                DeformMeshes[i].mesh.RecalculateBounds();
            }
            yield return new WaitForSeconds[0];
        }
        yield break;
    }
    #endregion
}
