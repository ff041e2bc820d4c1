/*
 * A purchase-car button shown over the play screen. Update makes thisParent visible only in Normal
 * game levels and only while UIPlay is active, and starts effectColor whenever thisParent is
 * showing. A click sets the UI load type to CarShow and loads the Main scene.
 */
using System;
using UnityEngine;

public class UITutorial_PlayPurchaseCar : UITutorial
{
    public GameObject thisParent;
    private UIPlay m_uiPlay;
    public UIButton btnPurchaseCar;
    public TweenColor effectColor;

    private void Start()
    {
        this.m_uiPlay = UnityEngine.Object.FindObjectOfType<UIPlay>();
        // The panel on thisControl's object, not on this tutorial, gets depth 1.
        UIPanel panel = base.thisControl.gameObject.GetComponent<UIPanel>();
        if (panel)
        {
            panel.depth = 1;
        }
        UIEventListener.Get(this.btnPurchaseCar.gameObject).onClick += this.OnClickPurchaseCar;
    }

    private void OnClickPurchaseCar(GameObject button)
    {
        UIControl.uiControlLoadType = UIControl.UIControlLoadType.CarShow;
        UILoading.LoadScene(SceneLoadingManage.Main, UILoading.LoadingType.Enter);
    }

    private void Update()
    {
        // m_uiPlay must have been found in Start, because this branch reads it without a null
        // check.
        if (GlobalData.GetGameLevelType() == GameLevelType.Normal)
        {
            // The active state is set only when it differs from UIPlay's, so SetActive is not
            // called every frame.
            if (this.thisParent.activeSelf != this.m_uiPlay.gameObject.activeSelf)
            {
                NGUITools.SetActive(this.thisParent, this.m_uiPlay.gameObject.activeSelf);
            }
            if (this.thisParent.activeSelf && !this.effectColor.enabled)
            {
                this.effectColor.enabled = true;
            }
        }
        else if (this.thisParent.activeSelf)
        {
            NGUITools.SetActive(this.thisParent, false);
        }
    }
}
