/*
 * A full-screen hint that pauses the game while shown and hands itself back to thisControl on the
 * first click anywhere on btnScreen.
 */
using System;
using UnityEngine;

public class UITutorial_ClickScreenHint : UITutorial
{
    public UIButton btnScreen;

    private void Start()
    {
        // btnScreen must be set in the inspector, because Start dereferences it without a null
        // check.
        UIEventListener.Get(this.btnScreen.gameObject).onClick += this.OnClickScreen;
    }

    public override void InitOnDisable()
    {
        if (Singleton<GameControl>.Instance != null)
        {
            Singleton<GameControl>.Instance.setResume();
        }
    }

    public override void InitOnEnable()
    {
        if (Singleton<GameControl>.Instance != null)
        {
            Singleton<GameControl>.Instance.setPause();
        }
    }

    private void OnClickScreen(GameObject button)
    {
        base.thisControl.Recycle(this);
    }
}
