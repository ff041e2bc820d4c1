/*
 * Blends two textures pixel by pixel into a third with Color.Lerp, then uploads the result. Both
 * sources need at least as many pixels as newTexture, read row by row with its width. A _blend of
 * 0 gives the first image, 1 the second, and 0.25 a point one quarter of the way.
 */
using UnityEngine;

public static class ImageFusion 
{
    //添加图片融合代码...
    public static void Fusion(Texture2D imageFusion_01, Texture2D imageFusion_02, ref Texture2D newTexture, float _blend)
    {
        int width  = newTexture.width;
        int height =newTexture.height;

        Color[] imageFusion_1_Color = imageFusion_01.GetPixels();
        Color[] imageFusion_2_Color = imageFusion_02.GetPixels();
        Color[] newTextureColor     = newTexture.GetPixels();
        for (int i = 0; i < width; i++)
        {
            for (int j = 0; j < height; j++)
            {
                newTextureColor[j * width + i] = Color.Lerp(imageFusion_1_Color[j * width + i], imageFusion_2_Color[j * width + i], _blend);
            }
        }
        newTexture.SetPixels(newTextureColor);
        newTexture.Apply();
    }
}
