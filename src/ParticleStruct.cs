using UnityEngine;

/// <summary>
/// 一个闪光粒子 (SpecialEffectScattering 的对象池元素).
/// </summary>
public class ParticleStruct
{
    public Transform lightPoint;
    public float liftTime;                                 //已存活时间
}
