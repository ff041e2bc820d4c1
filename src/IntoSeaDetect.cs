using UnityEngine;

/// <summary>
/// 掉进海里
/// On the sea trigger beside Sound_IntoSea. The player's car is put back on the nearest
/// reset point of IntoSeaResetPoint, with the water drops on the screen.
/// </summary>
public class IntoSeaDetect : MonoBehaviour
{
    void OnTriggerEnter(Collider other)
    {
        if (LayerManage.PlayerCar != other.gameObject.layer || null == Singleton<IntoSeaResetPoint>.Instance)
            return;
        CarSetting carSetting = other.gameObject.GetComponentInParent<CarSetting>();
        if (null == carSetting)
            return;
        Vector3 resetPosition, resetEulerAngle;
        Singleton<IntoSeaResetPoint>.Instance.FindFixResetPoint(carSetting.transform.position, out resetPosition, out resetEulerAngle);
        carSetting.SetPosition(resetPosition, resetEulerAngle, true);
        if (null != Singleton<UIEffect>.Instance)
            Singleton<UIEffect>.Instance.createEffectWater();
    }
}
