using UnityEngine;

namespace WelveVo
{
    /// <summary>
    /// 车漆颜色
    /// The paint shader's values for one colour of one car (colours 0..255).
    /// </summary>
    public class CarColorStruct
    {
        public int carID;
        public int paintColorID;    //1-based

        public float changeColorR;
        public float changeColorG;
        public float changeColorB;

        public float specularColorR;
        public float specularColorG;
        public float specularColorB;

        public float specular_Intensity;
        public float glossiness;
        public float reflection_Intensity;
        public float fresnel;
        public float fresnel_Intensity;

        public int useGarageCubemap;    //非0: 车库中使用车库的cubemap
        public string cubemapName = string.Empty;
        public string mainTexName = string.Empty;   //只有Dodge使用
    }
}
