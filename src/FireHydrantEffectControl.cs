/*
 * Sprays water where a fire hydrant is hit. A fixed pool of effect instances is built once in
 * Awake. The static crash event of CrashDetect places the next instance in turn, and Update counts
 * down each active one and hides it when its time is up.
 */
using UnityEngine;

/// <summary>
/// 消防栓被撞后的喷水特效 (对象池), 喷 effectTime 秒后回收.
/// </summary>
public class FireHydrantEffectControl : MonoBehaviour
{
    public GameObject prefabFireHydrantEffect;
    public int MaxFireHydrantEffect = 2;
    public float effectTime = 15f;                         //与 Sound_Scene 的喷水声时长一致

    private GameObject[] fireHydrantEffects;
    private float[] effectRemainTimes;
    private int nextIndex = 0;

    void Awake()
    {
        // With no prefab, the arrays stay null and no crash listener is added; Update's null check
        // then turns this component off.
        if (null == prefabFireHydrantEffect)
            return;

        //Initialize
        fireHydrantEffects = new GameObject[MaxFireHydrantEffect];
        effectRemainTimes = new float[MaxFireHydrantEffect];
        for (int i = 0; i < MaxFireHydrantEffect; i++)
        {
            // Each instance is parented under this object and starts hidden until a crash places
            // it.
            fireHydrantEffects[i] = Instantiate(prefabFireHydrantEffect) as GameObject;
            fireHydrantEffects[i].transform.SetParent(transform);
            fireHydrantEffects[i].SetActive(false);
        }
        CrashDetect.RegisterCrashListener(OnCrashFireHydrant);
    }

    void OnDestroy()
    {
        CrashDetect.UnRegisterCrashListener(OnCrashFireHydrant);
    }

    private void OnCrashFireHydrant(CrashType crashType, Vector3 position)
    {
        if (crashType != CrashType.FireHydrant)
            return;
        //最早的特效被重新使用
        GameObject effect = fireHydrantEffects[nextIndex];
        effect.transform.position = position;
        effect.SetActive(true);
        effectRemainTimes[nextIndex] = effectTime;
        // Round robin: with 2 effects, the third crash takes slot 0 again even if it is still
        // spraying, and its timer restarts at effectTime.
        nextIndex = (nextIndex + 1) % MaxFireHydrantEffect;
    }

    void Update()
    {
        if (null == fireHydrantEffects)
            return;
        for (int i = 0; i < MaxFireHydrantEffect; i++)
        {
            if (!fireHydrantEffects[i].activeSelf)
                continue;
            effectRemainTimes[i] -= Time.deltaTime;
            // An effect is hidden in the first frame its remaining time reaches zero or below.
            if (effectRemainTimes[i] <= 0f)
                fireHydrantEffects[i].SetActive(false);
        }
    }
}
