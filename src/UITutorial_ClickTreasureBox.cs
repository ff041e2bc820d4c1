/*
 * Mirrors the first free treasure box's button onto a tutorial copy of it, then finishes when the
 * player clicks the real box. Start looks up four matching children in each: the "Texture" sprite,
 * the "hintTime" transform and its label, and "labelEmpty". It does this for btnTreasureBox and
 * for the first box of UITreasureBox. Each frame Update copies the sprite name, the label text and
 * the two active states from the real box onto the copy. When either side was not found, Update
 * skips that pair.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class UITutorial_ClickTreasureBox : UITutorial
{
    /// <summary>
    /// The tutorial_ fields belong to the copy under btnTreasureBox, and the unprefixed fields
    /// below belong to the real first box. Update copies from the unprefixed field onto the
    /// tutorial_ field of the same kind.
    /// </summary>
    private UISprite tutorial_Textures;
    private Transform tutorial_HintTimes;
    private UILabel tutorial_Labels;
    private Transform tutorial_Emptys;
    private UISprite textures;
    private Transform hintTimes;
    private UILabel labels;
    private Transform emptys;
    public GameObject btnTreasureBox;

    private void Start()
    {
        if (null != this.btnTreasureBox)
        {
            this.tutorial_Textures = this.btnTreasureBox.transform.FindChild("Texture").gameObject.GetComponent<UISprite>();
            this.tutorial_HintTimes = this.btnTreasureBox.transform.FindChild("hintTime");
            // The label is searched for under hintTime, so a missing "hintTime" child would fail
            // here before labelEmpty is looked up.
            this.tutorial_Labels = this.tutorial_HintTimes.gameObject.GetComponentInChildren<UILabel>();
            this.tutorial_Emptys = this.btnTreasureBox.transform.FindChild("labelEmpty");
        }
        UITreasureBox iTreasureBox = UnityEngine.Object.FindObjectOfType<UITreasureBox>();
        if (iTreasureBox != null)
        {
            GameObject firstTreasureBox = iTreasureBox.m_uiTreasureBoxFree.firstBtnTreasureBox.gameObject;
            UIEventListener.Get(firstTreasureBox).onClick += this.OnClickFirstTreasureBox;
            this.textures = firstTreasureBox.transform.FindChild("Texture").gameObject.GetComponent<UISprite>();
            this.hintTimes = firstTreasureBox.transform.FindChild("hintTime");
            this.labels = this.hintTimes.gameObject.GetComponentInChildren<UILabel>();
            this.emptys = firstTreasureBox.transform.FindChild("labelEmpty");
        }
    }

    private void OnClickFirstTreasureBox(GameObject button)
    {
        UIEventListener.Get(button.gameObject).onClick -= this.OnClickFirstTreasureBox;
        base.thisControl.Recycle(this);
    }

    private void Update()
    {
        if (null != this.tutorial_Textures && null != this.textures)
        {
            this.tutorial_Textures.spriteName = this.textures.spriteName;
        }
        if (null != this.tutorial_HintTimes && null != this.hintTimes)
        {
            // Only activeSelf is copied, so the copy follows the real timer's own switch even when
            // a parent of the real timer is hidden.
            NGUITools.SetActive(this.tutorial_HintTimes.gameObject, this.hintTimes.gameObject.activeSelf);
        }
        if (null != this.tutorial_Labels && null != this.labels)
        {
            this.tutorial_Labels.text = this.labels.text;
        }
        if (null != this.tutorial_Emptys && null != this.emptys)
        {
            NGUITools.SetActive(this.tutorial_Emptys.gameObject, this.emptys.gameObject.activeSelf);
        }
    }
}
