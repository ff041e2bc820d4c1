/*
 * Shakes its own mesh without end. Awake saves the MeshFilter's UVs and the local rotation. Every
 * frame, Update offsets all UVs and the rotation by the sine of a timer that repeats each second.
 * Unlike TreeEffect, it has no time limit and never restores the saved values.
 */
using UnityEngine;

public class TreeShaking : MonoBehaviour
{
    //Shaking range
    public float    shakingRange = 2f;
    public float    eulerAnglesRange = 5f;


    private MeshFilter  meshFilter;
    private Vector2[]   meshOriginUV;
    private Vector3     originEulerAngles;

    private float       time;

    void Awake()
    {
        //Attatch render target
        meshFilter = gameObject.GetComponent<MeshFilter>();

        //Store origin uv
        meshOriginUV = new Vector2[meshFilter.mesh.uv.Length];
        meshOriginUV = meshFilter.mesh.uv;

        originEulerAngles = transform.localEulerAngles;
    }

    void Update ()
    {
        time += Time.deltaTime;
        // For example, 0.98 plus a 0.05 frame gives 1.03, which wraps to 0, so each cycle restarts
        // slightly early rather than at exactly one second.
        time = time <= 1f ? time : 0;

        //Store lenght
        int length = meshOriginUV.Length;

        // A new UV array is allocated every frame, sized from the saved UVs.
        Vector2[] uv = new Vector2[length];
        for (int i = 0; i < length; i++)
        {
            uv[i] = meshOriginUV[i] + Mathf.Sin( Mathf.PI * 2 * time ) * new Vector2(shakingRange, shakingRange);
        }

        meshFilter.mesh.uv = uv;
        meshFilter.mesh.RecalculateNormals();
        meshFilter.mesh.RecalculateBounds();
        transform.localEulerAngles = originEulerAngles + eulerAnglesRange * Mathf.Sin( Mathf.PI * 2 * time ) * Vector3.one;
    }
}
