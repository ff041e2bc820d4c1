/*
 * Sets per-layer cull distances on the main camera and shrinks them for lower memory quality
 * tiers.
 */
using UnityEngine;

public class CamLayerCullDistance : MonoBehaviour
{
    public float            commonDistance = 500;
    public float[]          distances = new float[32];

    void Start()
    {
        // Tiers up to Normal use 70% of each distance and tiers up to High use 90%; a distance of
        // 500 becomes 350 or 450, and higher tiers keep 500.
        if ((int)QuailtyManage.GetGMemoryQuality() <= (int)QuailtyManage.ProgramMemoryQuality.Normal) {
			for(int i = 0; i < 32; i++) {
            	distances[i] *= 0.7f;
			}
		}
		else if ((int)QuailtyManage.GetGMemoryQuality() <= (int)QuailtyManage.ProgramMemoryQuality.High) {
			for(int i = 0; i < 32; i++) {
            	distances[i] *= 0.9f;
			}
		}

        Camera.main.layerCullDistances = distances;
    }

	public void Reset()
	{
		for(int i = 0; i < 32; i++) {
			distances[i] = commonDistance;
		}
	}
}
