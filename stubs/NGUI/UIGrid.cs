// Stand-in for NGUI's UIGrid: lays out its active children in a row of cells.
using System.Collections.Generic;
using UnityEngine;

public class UIGrid : MonoBehaviour
{
    public float cellWidth = 200f;

    protected bool mInitDone = false;
    protected bool mReposition = false;

    protected virtual void Init()
    {
        mInitDone = true;
    }

    protected virtual void Start()
    {
        if (!mInitDone) Init();
        Reposition();
    }

    protected virtual void Update()
    {
        if (mReposition) Reposition();
    }

    /// <summary>
    /// The active children, in their order under the grid.
    /// </summary>
    public List<Transform> GetChildList()
    {
        Transform myTrans = transform;
        List<Transform> list = new List<Transform>();
        for (int i = 0; i < myTrans.childCount; i++)
        {
            Transform t = myTrans.GetChild(i);
            if (t.gameObject.activeSelf) list.Add(t);
        }
        return list;
    }

    /// <summary>
    /// Puts child i at i cells right of the grid's origin.
    /// </summary>
    public virtual void Reposition()
    {
        if (!mInitDone) Init();
        mReposition = false;
        List<Transform> list = GetChildList();
        for (int i = 0; i < list.Count; i++)
        {
            Transform t = list[i];
            float z = t.localPosition.z;
            t.localPosition = new Vector3(cellWidth * i, 0f, z);
        }
    }

    /// <summary>
    /// Puts the child under the grid; the layout follows on the next frame, once the child is shown.
    /// </summary>
    public void AddChild(Transform trans)
    {
        if (trans == null) return;
        trans.parent = transform;
        mReposition = true;
    }

    /// <summary>
    /// Takes the child out of the grid; false when it was not under the grid.
    /// </summary>
    public bool RemoveChild(Transform t)
    {
        if (t == null || t.parent != transform) return false;
        t.parent = null;
        mReposition = true;
        return true;
    }
}
