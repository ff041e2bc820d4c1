/*
 * Spawns a copy of a TreeSample prefab and shakes it using a fixed pool of TreeEffect instances
 * built in Awake. Play looks up the prefab by TreeType, instantiates and places the copy under
 * this object, passes its leaf, trunk and ranges to a pooled effect, and then runs StartAction.
 * The pool works as a round-robin queue: each start dequeues the head and puts it back at the end.
 * With MaxTreeEffect 2, a third tree therefore reuses the effect started for the first.
 * RecoveryTree runs the end callback and destroys the tree copy, and recycle deactivates an
 * effect.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

namespace TreeEffectTypes
{
/// <summary>
/// Key used to pick a TreeSample prefab; each sample declares its own value in TreeSample.treeType.
/// </summary>
public enum TreeType : int
{
    Tree_01 = 0,
    Tree_02,
    Tree_03,
    Tree_04,

    CoconutTree
}
}

public class TreeEffectControl : MonoBehaviour
{
    public TreeEffect       prefabTreeEffect;
    public TreeSample[]     prefabTreeSamples;
    /// <summary>
    /// Read only in Awake, so changing it later does not resize the pool.
    /// </summary>
    public int              MaxTreeEffect = 2;

    private Queue<TreeEffect> queue_TreeEffect = new Queue<TreeEffect>();

    Dictionary<TreeType, TreeSample> mapPrefabTreeSamples = new Dictionary<TreeType, TreeSample>();

    void Awake()
    {
        // Without an effect prefab, neither the pool nor the sample map is built, so the first
        // Play overload then does nothing.
        if( null == prefabTreeEffect )
            return;

        //Initialize
        for (int i = 0; i < MaxTreeEffect; i++)
        {
            TreeEffect treeEffect = Instantiate(prefabTreeEffect) as TreeEffect;
            queue_TreeEffect.Enqueue(treeEffect);
            treeEffect.transform.SetParent(transform);
            // Pooled effects start inactive and get a back-reference for RecoveryTree and recycle.
            treeEffect.gameObject.SetActive(false);
            treeEffect.thisControl = this;
        }

        //遍历数组
        for (int i = 0; i < prefabTreeSamples.Length; i++)
        {
            // Dictionary.Add throws on a second sample with the same treeType, which stops the
            // remaining samples from being registered.
            mapPrefabTreeSamples.Add(prefabTreeSamples[i].treeType, prefabTreeSamples[i]);
        }
    }

    public void Play(Vector3 position, Vector3 eulerAngles, TreeType treeType, System.Action StartAction, System.Action EndAction)
    {
        // An unknown tree type leaves the lookup false, so no tree is spawned and neither callback
        // runs.
        TreeSample sampleTree = null;
        //根据key取值
        if (mapPrefabTreeSamples.TryGetValue(treeType, out sampleTree))
        {
            //Create tree gameobject
            
            TreeSample instanceSampleTree = (Instantiate(sampleTree) as TreeSample);

            if (null != instanceSampleTree)
            {
                instanceSampleTree.transform.SetParent(transform);
                instanceSampleTree.transform.position = position;
                instanceSampleTree.transform.eulerAngles = eulerAngles;
                //Play the effect
                Play(EndAction, instanceSampleTree.transform,
                    instanceSampleTree.treeLeaf,instanceSampleTree.treeTrunk,instanceSampleTree.shakingRange,
                    instanceSampleTree.eulerAnglesRange,instanceSampleTree.eulerTrunkAnglesRange);

                // StartAction runs only after the effect has started on the new tree.
                if (null != StartAction)
                    StartAction();
            }
        }
    }

    public void Play(System.Action EndAction, Transform _sampleTree, Transform _treeLeaf, Transform _treeTrunk, float _shakingRange, float _eulerAnglesRange, float _eulerTrunkAnglesRange)
    {
        // Dequeue throws InvalidOperationException when the pool is empty, for example when
        // MaxTreeEffect is 0.
        TreeEffect tmp = queue_TreeEffect.Dequeue();
        tmp.gameObject.SetActive(true);
        tmp.Play(EndAction, _sampleTree, _treeLeaf, _treeTrunk, _shakingRange, _eulerAnglesRange, _eulerTrunkAnglesRange);
        // The effect goes back to the end of the queue while it is still running, so later calls
        // reach it again only after every other pooled effect.
        queue_TreeEffect.Enqueue(tmp);
    }

    public void recycle(TreeEffect treeEffect)
    {
        // Only deactivates the effect; its place in the queue is unchanged.
        treeEffect.gameObject.SetActive(false);
    }
    public void RecoveryTree(System.Action EndAction, Transform sampleTree)
    {
        // The callback runs before the tree is destroyed. Unity's Destroy takes effect at the end
        // of the frame, so the tree still exists during the callback.
        if (null != EndAction)
            EndAction();

        if (null != sampleTree)
            //Destroy the instance tree
            Destroy(sampleTree.gameObject);
    }
}
