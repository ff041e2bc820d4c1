/*
 * Applies each owned car's saved paint to its shared paint material. Start builds name lookups for
 * the scene cubemaps and the Dodge textures, then calls SetPaintColor. SetPaintColor walks
 * paintColorMaterials by index and reads user car row i+1 and its colour row. It copies the
 * colour, specular, gloss, reflection and fresnel values into the material, picks a reflection
 * cubemap and, for the Dodge, a main texture.
 */
using UnityEngine;
using System.Collections.Generic;

//更换颜色
public class CarColorSetting : Singleton<CarColorSetting>
{
    public Material[] paintColorMaterials;
    public Texture[] dodgeMainTexs;
    public Cubemap cubemap_Garage;
    public Cubemap[] cubemap_Scenes;
    /// <summary>
    /// Keyed by asset name; Add throws if two assets share a name, so names must be unique.
    /// </summary>
    Dictionary<string, Cubemap> map_CubemapScenes = new Dictionary<string, Cubemap>();
    Dictionary<string, Texture> map_DodgeMainTexs = new Dictionary<string, Texture>();

    void Start()
    {
        for (int i = 0; i < cubemap_Scenes.Length; i++)
        {
            map_CubemapScenes.Add(cubemap_Scenes[i].name, cubemap_Scenes[i]);
        }
        for (int i = 0; i < dodgeMainTexs.Length; i++)
        {
            map_DodgeMainTexs.Add(dodgeMainTexs[i].name, dodgeMainTexs[i]);
        }

        SetPaintColor();
    }

    public void SetPaintColor()
    {
        int carAmount = paintColorMaterials.Length;
        for (int i = 0; i < carAmount; i++)
        {
            // Rows are keyed from 1, so material i pairs with user car row i+1; cars with no row,
            // or with no colour row, are skipped.
            WelveVo.UserCarStruct userData = WelveVo.Table_UserCar.QueryRow(i + 1);
            if (null != userData)
            {
                WelveVo.CarColorStruct carColorData = WelveVo.Table_CarColor.QueryRow(userData.carID, userData.carPaintColorID);
                if (null != carColorData)
                {
                    // Table channels use a 0–255 scale, and dividing the Color by 255 brings them
                    // to 0–1: for example 255,128,0 becomes 1, about 0.5, 0 with alpha 1.
                    paintColorMaterials[i].SetColor("_ChangeColor", new Color(carColorData.changeColorR, carColorData.changeColorG, carColorData.changeColorB, 255) / 255);
                    paintColorMaterials[i].SetColor("_Specular_Color", new Color(carColorData.specularColorR, carColorData.specularColorG, carColorData.specularColorB, 255) / 255);
                    paintColorMaterials[i].SetFloat("_Specular_Intensity", carColorData.specular_Intensity);
                    paintColorMaterials[i].SetFloat("_Glossiness", carColorData.glossiness);
                    paintColorMaterials[i].SetFloat("_Reflection_intensity", carColorData.reflection_Intensity);
                    paintColorMaterials[i].SetFloat("_Fresnel", carColorData.fresnel);
                    paintColorMaterials[i].SetFloat("_Fresnel_intensity", carColorData.fresnel_Intensity);

                    // In the Main scene, a row with a non-zero useGarageCubemap gets the garage
                    // cubemap. Otherwise the row's cubemapName is looked up, and if it is absent
                    // the material keeps its current cubemap.
                    if (GlobalData.SceneType == SceneType.Main && 0 != carColorData.useGarageCubemap)
                    {
                        paintColorMaterials[i].SetTexture("_CubemapD", cubemap_Garage);
                    }
                    else
                    {
                        Cubemap sceneCube;
                        if (map_CubemapScenes.TryGetValue(carColorData.cubemapName, out sceneCube))
                        {
                            paintColorMaterials[i].SetTexture("_CubemapD", sceneCube);
                        }
                    }

                    // CAR_NAME is indexed with the same i as paintColorMaterials, so both arrays
                    // must be in the same car order.
                    if (PlayerCarManage.CAR_NAME[i] == "Dodge")
                    {
                        Texture texture;
                        if (map_DodgeMainTexs.TryGetValue(carColorData.mainTexName, out texture))
                        {
                            paintColorMaterials[i].SetTexture("_MainTex", texture);
                        }
                        else
                        {
                            Debug.LogError(userData.carID + " " + userData.carPaintColorID + "" + carColorData.mainTexName + "  error ...");
                        }
                    }
                }
            }
        }
    }
}
