/*
 * Guides the player through opening the free treasure box. Start registers for the box-opened
 * event, takes the opening-time label, the tap-to-open label, the open button and the floor
 * texture from UITreasureBox, and schedules Init for 2.8 seconds later. Init adds a hint from
 * thisControl's prefab at hintPosition_02. Update copies the label text, the tap label's
 * visibility, the button position and the floor rotation onto the tutorial copies every frame. The
 * first box-opened event removes the listener and recycles the tutorial.
 */
using System;
using UnityEngine;

public class UITutorial_OpenTreasureBox : UITutorial
{
    /// <summary>
    /// The public tutorial_ fields are the on-screen copies set in the inspector; the private
    /// fields with matching names are the real UITreasureBox parts they follow.
    /// </summary>
    public UILabel tutorial_openTime;
    public UILabel tutorial_TapOpen;
    public Transform tutorial_treasure;
    public Transform tutorial_treasureFloor;
    private UILabel openTime;
    private UILabel tapOpen;
    private Transform treasure;
    private Transform treasureFloor;
    [Header("Hint Position_02")]
    public Transform hintPosition_02;

    private void Start()
    {
        UITreasureBox iTreasureBox = UnityEngine.Object.FindObjectOfType<UITreasureBox>();
        if (iTreasureBox != null)
        {
            TreasureBoxManage.RegisterOnOpenTreasureBoxListener(this.OnOpenTreasureBox);
            this.openTime = iTreasureBox.m_uiTreasureBoxFree.lab_OpenBoxTime;
            this.tapOpen = iTreasureBox.m_uiTreasureBoxFree.lab_TapToOpen;
            this.treasure = iTreasureBox.m_uiTreasureBoxFree.btnOpen.transform;
            this.treasureFloor = iTreasureBox.m_uiTreasureBoxFree.textureTreasureFloor.transform;
        }
        // Init is scheduled even when no UITreasureBox is found.
        base.Invoke("Init", 2.8f);
    }

    private void Init()
    {
        // Unity's bool conversion on a Transform is false when the field is unset or the object is
        // destroyed, so no hint is spawned then.
        if (this.hintPosition_02)
        {
            GameObject hint = UnityEngine.Object.Instantiate(base.thisControl.prefab_Hint) as GameObject;
            hint.transform.SetParent(transform);
            // SetParent keeps world placement by default, so the scale is reset to one and the
            // world position and rotation are then copied from the marker.
            hint.transform.localScale = Vector3.one;
            hint.transform.position = this.hintPosition_02.position;
            hint.transform.eulerAngles = this.hintPosition_02.eulerAngles;
        }
    }

    private void OnOpenTreasureBox(TreasureBoxGrade grade)
    {
        // Unregistering first means a later box-opened event cannot call Recycle a second time.
        TreasureBoxManage.UnRegisterOnOpenTreasureBoxListener(this.OnOpenTreasureBox);
        base.thisControl.Recycle(this);
    }

    private void Update()
    {
        if (null != this.tutorial_openTime && null != this.openTime)
        {
            this.tutorial_openTime.text = this.openTime.text;
        }
        if (null != this.tutorial_TapOpen && null != this.tapOpen)
        {
            NGUITools.SetActive(this.tutorial_TapOpen.gameObject, this.tapOpen.gameObject.activeSelf);
        }
        if (null != this.tutorial_treasure && null != this.treasure)
        {
            this.tutorial_treasure.position = this.treasure.position;
        }
        if (null != this.tutorial_treasureFloor && null != this.treasureFloor)
        {
            this.tutorial_treasureFloor.eulerAngles = this.treasureFloor.eulerAngles;
        }
    }
}
