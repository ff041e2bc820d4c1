/*
 * Emits pooled copies of lightPoint outward from this object's centre like a particle burst. Awake
 * instantiates maxParticles hidden copies. LateUpdate spawns about EXRate per second with a random
 * angle, start distance, scale and alpha, moves each live one along its right axis at startSpeed,
 * and returns it to the pool after startLifeTime seconds.
 */
using UnityEngine;
using System.Collections.Generic;
//散射
public class SpecialEffectScattering : MonoBehaviour {

    public GameObject lightPoint;

    private float time = 0;
    public float startLifeTime = 2;
    public float startSpeed = 4;
    public float minScale = 0.5f;
    public float maxScale = 2f;
    [Range(0, 1)]
    public float minAlpha = 0.2f;
    [Range(0, 1)]
    public float maxAlpha = 1f;

    public int maxParticles = 60;
    //粒子产生速率、（1/n秒）描述形状
    public int EXRate = 10;

    public float shapeInnerRadius = 20;
    public float shapeOuterRadius = 100;

    /// <summary>
    /// The two lists split the pool between live and free entries. Nothing is created after Awake,
    /// so spawning pauses while all maxParticles are live.
    /// </summary>
    List<ParticleStruct> using_LigtPoints = new List<ParticleStruct>();
    List<ParticleStruct> usable_LigtPoints = new List<ParticleStruct>();

    // Use this for initialization
    void Awake()
    {
        for (int i = 0; i < maxParticles; i++)
        {
            ParticleStruct VS_LigthPoint = new ParticleStruct();

            GameObject go_LightPoint = GameObject.Instantiate(lightPoint) as GameObject;

            VS_LigthPoint.lightPoint = go_LightPoint.transform;

            VS_LigthPoint.lightPoint.SetParent(this.transform);

            VS_LigthPoint.lightPoint.localScale = Vector3.one;

            VS_LigthPoint.lightPoint.gameObject.SetActive(false);

            usable_LigtPoints.Add(VS_LigthPoint);
        }

        NGUITools.SetActive(lightPoint, false);

    }

    void LateUpdate()
    {
        // At most one particle spawns per frame; the counter is reset to 0, so any overshoot past
        // 1 is dropped.
        time += Time.deltaTime * EXRate;

        if (time > 1)
        {
            time = 0;
            createParticle();
        }


        for (int i = 0; i < using_LigtPoints.Count; i++)
        {
            using_LigtPoints[i].lightPoint.localPosition += using_LigtPoints[i].lightPoint.right * Time.deltaTime * startSpeed;

            using_LigtPoints[i].liftTime += Time.deltaTime;

            if (using_LigtPoints[i].liftTime >= startLifeTime)
            {
                recycleParticle(using_LigtPoints[i]);
                // Recycling removes the current entry and shifts the next one into slot i, so i is
                // stepped back to visit it.
                i--;
            }

        }
    }

    private void createParticle()
    {

        if (usable_LigtPoints.Count > 0)
        {

            // The start distance is uniform between the radii: with 20 and 100 and a random value
            // of 0.5, the particle starts 60 units out.
            float length = shapeInnerRadius + (shapeOuterRadius - shapeInnerRadius) * UnityEngine.Random.value;

            usable_LigtPoints[0].lightPoint.localScale = Vector3.one * (minScale + (maxScale - minScale) * UnityEngine.Random.value);

            usable_LigtPoints[0].lightPoint.localEulerAngles = new Vector3(0, 0, 360 * (UnityEngine.Random.value));

            // The position is set after the rotation, so right already points along the random
            // angle the particle then travels.
            usable_LigtPoints[0].lightPoint.localPosition = Vector3.zero + usable_LigtPoints[0].lightPoint.right * length;

            usable_LigtPoints[0].lightPoint.GetComponent<UIWidget>().alpha = minAlpha + (maxAlpha - minAlpha) * UnityEngine.Random.value;

            usable_LigtPoints[0].lightPoint.gameObject.SetActive(true);

            usable_LigtPoints[0].liftTime = 0;

            using_LigtPoints.Add(usable_LigtPoints[0]);

            usable_LigtPoints.RemoveAt(0);
        }

    }

    private void recycleParticle(ParticleStruct particle)
    {
        // Remove returns false for an entry that is not live, so recycling the same particle twice
        // does nothing.
        if (using_LigtPoints.Remove(particle))
        {
            particle.lightPoint.gameObject.SetActive(false);

            usable_LigtPoints.Add(particle);
        }
    }


}
