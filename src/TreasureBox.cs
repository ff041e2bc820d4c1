/*
 * Pickup trigger: when a PlayerCar-layer collider enters, the box hides, returns itself to
 * m_Control and registers its grade, position and group with TreasureBoxManage; if
 * IsFullMyreasureBox reports full, a tip plays and the box stays.
 */
using UnityEngine;
using UnityEngine.Assertions;

public class TreasureBox : MonoBehaviour {

    public int group = 1;
    public int pointID;
    public TreasureBoxControl m_Control;
    public TreasureBoxGrade treasureBoxGrade;
    /// <summary>
    /// Set on the first pickup so later trigger events are ignored.
    /// </summary>
    private bool isHited;

    void OnTriggerEnter(Collider other) {
        if (isHited) {
            return;
        }
        if (TreasureBoxManage.IsFullMyreasureBox() && other.gameObject.layer == LayerMask.NameToLayer("PlayerCar")) {
            Singleton<UIEffect>.Instance.uiEffectTip.Play(UIEffectTip.TipType.TreasureBox);
            return;
        }

        if (other.gameObject.layer == LayerMask.NameToLayer("PlayerCar")) {
            isHited = true;
            gameObject.SetActive(false);
            if (null != m_Control) {
                m_Control.recycle(this);
            }
            TreasureBoxManage.AddMyTreasureBox(treasureBoxGrade,transform.position,group);
        }
    }

}
