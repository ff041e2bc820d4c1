/*
 * When a collider on the player-car layer enters this trigger, it plays the tree effect at this
 * tree's position and rotation, passing callbacks that hide and reshow this tree.
 */
using UnityEngine;

/// <summary>
/// 树的碰撞检测: 玩家车撞到树时, 由 TreeEffectControl 换上摇晃落叶的样本树; 效果结束后原树再出现.
/// </summary>
public class TreeDetect : MonoBehaviour
{
    public TreeType treeType;

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.layer != LayerManage.PlayerCar)
            return;
        Singleton<SenceEffectControl>.Instance.m_treeEffectControl.Play(transform.position, transform.eulerAngles, treeType,
            () => gameObject.SetActive(false), () => gameObject.SetActive(true));
    }
}
