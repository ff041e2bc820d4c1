/*
 * Holds the parts of a car model and toggles which are visible: the interior on its own, or the
 * exterior body together with the wheels.
 */
using UnityEngine;

public class CarChassis : MonoBehaviour
{
    public Transform interiorCar;                   //内车
    public Transform exteriorCar;                   //外车
    public Transform steeringWheel;                 //方向盘
    public Transform carWheel;                      //车轮

    /// <summary>
    /// Sets _SHLightingScale to 0.25 on each exterior renderer's material, skipping renderers
    /// without a shared material.
    /// </summary>
    public void SetLightScale()
    {
        Renderer[] meshs = exteriorCar.gameObject.GetComponentsInChildren<Renderer>();
        for (int i = 0; i < meshs.Length; i++)
        {
            Material shareMaterial = meshs[i].sharedMaterial;
            if (null != shareMaterial)
            {
                // Changing a shared material affects every renderer using it, not only this car's.
                shareMaterial.SetFloat("_SHLightingScale", 0.25f);
            }
        }
    }

    public void showInteriorCar()
    {
        interiorCar.gameObject.SetActive(true);
    }

    public void hideInteriorCar()
    {
        interiorCar.gameObject.SetActive(false);
    }

    public void showExteriorCar()
    {
        exteriorCar.gameObject.SetActive(true);
        carWheel.gameObject.SetActive(true);
    }

    public void hideExteriorCar()
    {
        exteriorCar.gameObject.SetActive(false);
        carWheel.gameObject.SetActive(false);
    }
}
