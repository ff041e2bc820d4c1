/*
 * Editing helpers that BatchHandleControl calls on each object. They clone a template under this
 * transform or under a named child, remove such clones, and add, remove or relayer on a named
 * direct child. Lookups use Transform.FindChild, which matches a direct child by name. Each clone
 * is reset to zero local position and rotation and unit scale after parenting, so it sits exactly
 * at its new parent.
 */
using UnityEngine;

public class BatchHandle : MonoBehaviour {
    /// <summary>
    /// 将子物体复制到自身下
    /// </summary>
    /// <param name="obj_Child">Object child.</param>
    public void SetCloneToSelf(GameObject obj_Child)
    {
        if (null == obj_Child)
        {
            return;
        }

        // Instantiate names the copy after the template with a "(Clone)" suffix, and the delete
        // methods look for that name.
        GameObject obj = Instantiate(obj_Child) as GameObject;
        // SetParent keeps the world position by default, which is why the local transform is reset
        // below.
        obj.transform.SetParent(this.transform);
        obj.transform.localPosition = Vector3.zero;
        obj.transform.localEulerAngles = Vector3.zero;
        obj.transform.localScale = Vector3.one;
    }
    
    /// <summary>
    /// 删除子物体
    /// </summary>
    /// <param name="obj_Child">Object child.</param>
    public void DeleteToSelf(GameObject obj_Child)
    {
        if (null == obj_Child)
        {
            return;
        }
        
        // Looks for both the plain template name and the name Instantiate gives clones. Each
        // FindChild removes at most one match, so repeated clones need repeated calls.
        Transform obj = transform.FindChild(obj_Child.name);
        if (null != obj)
        {
            Destroy(obj.gameObject);
        }

        obj = transform.FindChild(obj_Child.name + "(Clone)");
        if (null != obj)
        {
            DestroyImmediate(obj.gameObject);
        }
    }

    /// <summary>
    /// 将子物体复制到指定的子物体物体下面
    /// </summary>
    /// <param name="obj_Child">Object child.</param>
    /// <param name="parentName">Parent name.</param>
    public void SetCloneToChild(GameObject obj_Child, string parentName)
    {       
        // The parent is looked up before the null check; if either the template or the parent is
        // missing, the clone is skipped.
        Transform parentTransform = transform.FindChild(parentName);

        if (null == obj_Child || null == parentTransform)
        {
            return;
        }
        
        GameObject obj = Instantiate(obj_Child) as GameObject;
        obj.transform.SetParent(parentTransform);
        obj.transform.localPosition = Vector3.zero;
        obj.transform.localEulerAngles = Vector3.zero;
        obj.transform.localScale = Vector3.one;
    }
    
    /// <summary>
    /// 删除复制进去的子物体
    /// </summary>
    /// <param name="obj_Child">Object child.</param>
    /// <param name="parentName">Parent name.</param>
    public void DeleteToChild(GameObject obj_Child, string parentName)
    {
        Transform parentTransform = transform.FindChild(parentName);
        
        if (null == obj_Child || null == parentTransform)
        {
            return;
        }
        
        Transform obj = parentTransform.FindChild(obj_Child.name);
        if (null != obj)
        {
            Destroy(obj.gameObject);
        }
        
        obj = parentTransform.FindChild(obj_Child.name + "(Clone)");
        if (null != obj)
        {
            DestroyImmediate(obj.gameObject);
        }
    }

    /// <summary>
    /// Adds a new BoxCollider on each call, so repeated calls stack several colliders on the same
    /// child.
    /// </summary>
    public void SetAddBoxCollider(string objName)
    {
        Transform transObj = transform.FindChild(objName);
        if (null != transObj)
        {
            transObj.gameObject.AddComponent<BoxCollider>();
        }
    }

    public void DeleteBoxCollider(string objName)
    {
        Transform transObj = transform.FindChild(objName);
        if (null != transObj)
        {
            DestroyImmediate(transObj.gameObject.GetComponent<BoxCollider>());
        }
    }

    /// <summary>
    /// Only the named direct child moves to the named layer; its own children keep their layers.
    /// </summary>
    public void SetLayer(string objName, string layerName)
    {
        Transform transObj = transform.FindChild(objName);
        if (null != transObj)
        {
            transObj.gameObject.layer = LayerMask.NameToLayer(layerName);
        }
    }
}
