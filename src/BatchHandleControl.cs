/*
 * Passes a batch edit to every BatchHandle in this object's hierarchy, using the inspector fields
 * as arguments. Each method collects the handles with GetComponentsInChildren, which includes this
 * object itself and by default skips inactive children. It then calls the matching BatchHandle
 * method on each handle.
 */
using UnityEngine;

public class BatchHandleControl : MonoBehaviour {
    /// <summary>
    /// Template to clone or delete; BatchHandle ignores calls when it is null.
    /// </summary>
    public GameObject obj_Child;
    public string parentName;    //目标节点名称
    /// <summary>
    /// Name of the direct child, under each BatchHandle, that gets a collider added or removed.
    /// </summary>
    public string boxColliderName = string.Empty;
    /// <summary>
    /// Name of the child whose layer SetLayer changes to layerName.
    /// </summary>
    public string strLayerObject = string.Empty;
    public string layerName = "Ground";

    /// <summary>
    /// 将子物体复制到自身下
    /// </summary>
    public void SetCloneToSelf()
    {
        // The handles are fetched again on each call, so handles added or removed since the last
        // run are picked up.
        BatchHandle[] bh = gameObject.GetComponentsInChildren<BatchHandle>();
        int length = bh.Length;
        for (int i = 0; i < length; i++)
        {
            bh[i].SetCloneToSelf(obj_Child);
        }
    }
        
    /// <summary>
    /// 删除子物体
    /// </summary>
    public void DeleteToSelf()
    {
        BatchHandle[] bh = gameObject.GetComponentsInChildren<BatchHandle>();
        int length = bh.Length;
        for (int i = 0; i < length; i++)
        {
            bh[i].DeleteToSelf(obj_Child);
        }
    }
    
    /// <summary>
    /// 将子物体复制到指定的子物体物体下面
    /// </summary>
    public void SetCloneToChild()
    {
        BatchHandle[] bh = gameObject.GetComponentsInChildren<BatchHandle>();
        int length = bh.Length;
        for (int i = 0; i < length; i++)
        {
            bh[i].SetCloneToChild(obj_Child, parentName);
        }
    }
    
    /// <summary>
    /// 删除复制进去的子物体
    /// </summary>
    public void DeleteToChild()
    {
        BatchHandle[] bh = gameObject.GetComponentsInChildren<BatchHandle>();
        int length = bh.Length;
        for (int i = 0; i < length; i++)
        {
            bh[i].DeleteToChild(obj_Child, parentName);
        }
    }

    public void SetAddBoxCollider()
    {
        BatchHandle[] bh = gameObject.GetComponentsInChildren<BatchHandle>();
        int length = bh.Length;
        for (int i = 0; i < length; i++)
        {
            bh[i].SetAddBoxCollider(boxColliderName);
        }
    }

    public void DeleteBoxCollider()
    {
        BatchHandle[] bh = gameObject.GetComponentsInChildren<BatchHandle>();
        int length = bh.Length;
        for (int i = 0; i < length; i++)
        {
            bh[i].DeleteBoxCollider(boxColliderName);
        }
    }

    public void SetLayer()
    {
        BatchHandle[] bh = gameObject.GetComponentsInChildren<BatchHandle>();
        int length = bh.Length;
        for (int i = 0; i < length; i++)
        {
            bh[i].SetLayer(strLayerObject, layerName);
        }
    }
}
