/*
 * Per-prefab settings for one tree type: the leaf and trunk transforms and the ranges TreeEffect
 * shakes them with.
 */
using UnityEngine;

public class TreeSample : MonoBehaviour
{

    public Transform    treeLeaf;
    public Transform    treeTrunk;
    //Shaking range
    public float        shakingRange = 0.03f;
    public float        eulerAnglesRange = 1f;
    public float        eulerTrunkAnglesRange = 3f;

    public TreeType     treeType;
	
}
