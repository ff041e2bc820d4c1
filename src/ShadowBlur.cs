/*
 * Full-screen image effect that blits each rendered frame through a material built lazily from a
 * hidden shader. It disables itself when image effects or the shader are not supported, and it
 * destroys the material when disabled.
 */
using UnityEngine;

public class ShadowBlur : MonoBehaviour
{
	private Material curMaterial;
    public Material myMaterial
	{
		get
		{
			// The material is created on first access. HideAndDontSave keeps it and its shader out
			// of the hierarchy and out of saved scenes.
			if (curMaterial == null)
			{
                shader = Shader.Find("Hidden/Huse");
				curMaterial = new Material(shader);
				curMaterial.shader.hideFlags = HideFlags.HideAndDontSave;
				curMaterial.hideFlags = HideFlags.HideAndDontSave;
			}
			return curMaterial;
		}
	}
	

	public Shader shader;
	public Vector4 _BlurOffsets = new Vector4(4,4,0,0);
	public Vector4 _MainTex_TexelSize = new Vector4(512, 512, 0, 0);
	
	void Start () 
	{
		if(!SystemInfo.supportsImageEffects)
		{
			enabled = false;
			return;
		}
		
		if(myMaterial.shader != null)
		{
			if(!myMaterial.shader.isSupported)
				enabled = false;
		}
	}

	void OnRenderImage (RenderTexture sourceTexture, RenderTexture destTexture)
	{
		if (myMaterial.shader != null) 
		{
			Graphics.Blit(sourceTexture, destTexture, myMaterial);
		}
		else 
		{
			// Without a shader the frame is copied unchanged, so it still reaches the destination.
			Graphics.Blit(sourceTexture, destTexture);
		}
	}

	void OnDisable()
	{
        if (curMaterial != null)
        {
            // After DestroyImmediate, Unity's overloaded null check treats curMaterial as null, so
            // the next access to myMaterial builds a new material.
            DestroyImmediate(curMaterial);
        }
	}
}
