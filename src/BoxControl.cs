/*
 * Collects the BoxGroup components under this object and calls GetBoxDetect on each.
 * AssignmenBoxGroup refreshes the list itself, so GetBoxGroup need not be called first.
 */
using UnityEngine;

public class BoxControl : MonoBehaviour {
    private BoxGroup[] list_BoxGroups;

    /// <summary>
    /// 获取箱子组
    /// </summary>
    public void GetBoxGroup()
    {
        list_BoxGroups = this.gameObject.GetComponentsInChildren<BoxGroup>();
    }

    /// <summary>
    /// 清除箱子组
    /// </summary>
    public void ClearBoxGronp()
    {
        list_BoxGroups = null;
    }

    /// <summary>
    /// 给箱子组下的每一个箱子赋值
    /// </summary>
    public void AssignmenBoxGroup()
    {
        list_BoxGroups = this.gameObject.GetComponentsInChildren<BoxGroup>();

        int lenght = list_BoxGroups.Length;
        for (int i = 0; i < lenght; i++)
        {
            list_BoxGroups[i].GetBoxDetect();
        }
    }
}
