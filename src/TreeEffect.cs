/*
 * Pooled component that shakes one tree instance for timeAlive seconds. Play saves the leaf mesh
 * UVs and the leaf and trunk angles, then enables the component. Each frame, Update offsets every
 * UV and the leaf rotation along a one-second sine cycle, and during the first fifth of the
 * lifetime it also sways the trunk. When the time runs out, it restores the leaf and hands the end
 * callback and the tree to TreeEffectControl.RecoveryTree, which runs the callback and destroys
 * the tree; recycle then deactivates the effect. If Play starts a new tree while smapleTree is
 * still set, that tree is restored and recovered first. thisControl must be assigned before use.
 */
using UnityEngine;

public class TreeEffect : MonoBehaviour
{
    public GameObject   leafDropEffect;
    public float        timeAlive = 10f;

    //Shaking range
    public float        shakingRange = 2f;
    public float        eulerAnglesRange = 5f;
    public float        eulerTrunkAnglesRange = 5f;

    private MeshFilter  meshFilter;
    private Vector2[]   meshOriginUV;
    private Vector2[]   uv;
    private Vector3     originEulerAngles;
    private int         length;

    private Vector3     originTrunkEulerAngles;
    private Transform   treeLeaf;
    private Transform   treeTrunk;
    private Transform   smapleTree;

    //Callback function
    private System.Action originTreeEndAction;

    public TreeEffectControl thisControl;

    private float       time, timeSin;
    public void Play(System.Action EndAction, Transform _smapleTree, Transform _treeLeaf, Transform _treeTrunk, float _shakingRange, float _eulerAnglesRange, float _eulerTrunkAnglesRange)
    {
        //Recover the previous tree
        if (null != smapleTree)
        {
            // Puts the previous tree's leaf UVs and angles back before its references are
            // overwritten below.
            meshFilter.mesh.uv = meshOriginUV;
            meshFilter.mesh.RecalculateNormals();
            meshFilter.mesh.RecalculateBounds();
            treeLeaf.localEulerAngles = originEulerAngles;
            if( null != treeTrunk ) treeTrunk.transform.localEulerAngles=originTrunkEulerAngles;
            thisControl.RecoveryTree(originTreeEndAction, smapleTree);
        }
        

        originTreeEndAction = EndAction;
        smapleTree = _smapleTree;
        treeLeaf = _treeLeaf;

        treeTrunk = _treeTrunk;
        shakingRange = _shakingRange;
        eulerAnglesRange = _eulerAnglesRange;
        eulerTrunkAnglesRange = _eulerTrunkAnglesRange;

        if( null != treeTrunk )
            originTrunkEulerAngles = treeTrunk.transform.localEulerAngles;

        // The leaf drop effect is placed 6 units above the trunk, or above the tree root when
        // there is no trunk.
        leafDropEffect.transform.position = (null != treeTrunk ? treeTrunk : smapleTree).position + Vector3.up * 6;


        //Attatch render target
        meshFilter = treeLeaf.gameObject.GetComponent<MeshFilter>();

        //Store origin uv
        meshOriginUV = new Vector2[meshFilter.mesh.uv.Length];
        meshOriginUV = meshFilter.mesh.uv;
        

        // Kept so the leaf rotation can be restored when the effect ends or is replaced.
        originEulerAngles = treeLeaf.localEulerAngles;

        //Store lenght
        length = meshOriginUV.Length;

        // The UV buffer is allocated once per Play and reused every frame.
        uv = new Vector2[length];

        // Only time is reset; timeSin keeps running, so a new tree picks up the previous phase of
        // the sine.
        time = 0;
        enabled = true;
    }

    // Update is called once per frame
    void Update ()
    {
        time += Time.deltaTime;
        if (time < timeAlive)
        {
            timeSin += Time.deltaTime;
            // timeSin wraps to 0 once past 1 second, giving a one-second period; with shakingRange
            // 0.03, every UV shifts by (0.03, 0.03) at timeSin 0.25 and by (-0.03, -0.03) at 0.75.
            timeSin = timeSin <= 1f ? timeSin : 0;
            for (int i = 0; i < length; i++)
            {
                uv[i] = meshOriginUV[i] + Mathf.Sin(Mathf.PI * 2 * timeSin) * new Vector2(shakingRange, shakingRange);
            }

            meshFilter.mesh.uv = uv;
            meshFilter.mesh.RecalculateNormals();
            meshFilter.mesh.RecalculateBounds();
            // The same sine offset is added on all three axes; for example, eulerAnglesRange 1
            // swings each axis by up to ±1 degree.
            treeLeaf.localEulerAngles = originEulerAngles + eulerAnglesRange * Mathf.Sin(Mathf.PI * 2 * timeSin) * Vector3.one;
            
            // The trunk sways only in the first 20% of the lifetime (2 seconds when timeAlive is
            // 10), using cosine, so it runs a quarter cycle ahead of the leaves.
            if (time < timeAlive * 0.2f)
            {
                Vector2 RandomPoint = Random.insideUnitCircle;

                if (null != treeTrunk)
                    treeTrunk.localEulerAngles = originTrunkEulerAngles + eulerTrunkAnglesRange * Mathf.Cos(Mathf.PI * 2 * timeSin) * Vector3.one;
            }
        }
        else
        {
            // The mesh and angles are restored before RecoveryTree destroys the tree object.
            meshFilter.mesh.uv = meshOriginUV;
            meshFilter.mesh.RecalculateNormals();
            meshFilter.mesh.RecalculateBounds();
            treeLeaf.localEulerAngles = originEulerAngles;
            treeLeaf = null;
            enabled = false;
            //Remove from active gaems.
            thisControl.RecoveryTree(originTreeEndAction, smapleTree);
            // recycle only deactivates this effect; it stays in the control's queue for later
            // reuse.
            thisControl.recycle(this);
        }
    }
}
