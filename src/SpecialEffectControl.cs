/*
 * Coordinates the UISpecialEffect components found on the listed objects so that showing or hiding
 * the whole panel completes only after each effect reports back. OnShow and OnHide start every
 * effect and notify a UISpecialEffectUser beforehand; the finish callbacks count replies and
 * notify it again at the end. The static SetActive routes show and hide requests through this
 * controller when the object has one, and otherwise toggles the object directly.
 */
using UnityEngine;
using System.Collections.Generic;

public class SpecialEffectControl : MonoBehaviour
{
    public GameObject[] obj_uiSpecialEffects;
    private UISpecialEffectUser uiSpecialEffectUser;

    private List<UISpecialEffect> list_uiSpecialEffects = new List<UISpecialEffect>();

    [HideInInspector]
    public bool isDestroy = false;

    private int countHideFinish = 0;
    private int countShowFinish = 0;

    void Awake()
    {
        uiSpecialEffectUser = this.gameObject.GetComponent<UISpecialEffectUser>();
        int count = obj_uiSpecialEffects.Length;
        for (int i = 0; i < count; i++)
        {
            if (obj_uiSpecialEffects[i] != null)
            {
                // Every UISpecialEffect on each listed object is collected, null entries are
                // skipped, and each effect's finish callbacks are assigned, replacing any it had
                // before.
                UISpecialEffect[] arts = obj_uiSpecialEffects[i].GetComponents<UISpecialEffect>();
                for (int j = 0; j < arts.Length; j++)
                {
                    arts[j].OnShowUIFinish = this.OnShowFinish;
                    arts[j].OnHideUIFinish = this.OnHideFinish;
                    list_uiSpecialEffects.Add(arts[j]);
                }
            }


        }
    }

    void OnShowFinish()
    {
        countShowFinish++;
        // Fires once the count reaches the number of effects: with three effects, HelpShowBack
        // runs on the third reply.
        if (countShowFinish >= list_uiSpecialEffects.Count)
        {
            if (uiSpecialEffectUser)
                uiSpecialEffectUser.HelpShowBack();
        }
    }
    void OnHideFinish()
    {
        countHideFinish++;
        if (countHideFinish >= list_uiSpecialEffects.Count)
        {
            // The object is deactivated only after every hide effect has finished, then destroyed
            // if a dynamic hide asked for it.
            NGUITools.SetActive(this.gameObject, false);
            if (uiSpecialEffectUser)
                uiSpecialEffectUser.HelpHideBack();
            if (isDestroy)
                Object.Destroy(this.gameObject);
        }
    }

    public void OnShow()
    {
        // Resetting first keeps replies from an earlier show from counting toward this one.
        countShowFinish = 0;
        NGUITools.SetActive(this.gameObject, true);
        if (uiSpecialEffectUser)
            uiSpecialEffectUser.HelpShowFront();
        int count = list_uiSpecialEffects.Count;
        for (int i = 0; i < count; i++)
            list_uiSpecialEffects[i].ShowUI();
        // With no effects no reply would ever come, so the finish step runs directly; the count of
        // 1 meets the required 0.
        if (list_uiSpecialEffects.Count == 0)
        {
            OnShowFinish();
        }
    }

    public void OnHide()
    {
        countHideFinish = 0;
        if (uiSpecialEffectUser)
            uiSpecialEffectUser.HelpHideFront();
        int count = list_uiSpecialEffects.Count;
        for (int i = 0; i < count; i++)
            list_uiSpecialEffects[i].HideUI();
        if (list_uiSpecialEffects.Count == 0)
        {
            OnHideFinish();
        }
    }

    /// <summary>
    /// Without a controller, the object is toggled at once and, when dynamic is set, destroyed
    /// immediately whatever state is. With a controller, a hide stores dynamic so destruction waits
    /// for the hide effects, and a show ignores dynamic.
    /// </summary>
    public static void SetActive(GameObject _gameObject, bool state = true, bool dynamic = false)
    {
        if (null == _gameObject)
            return;
        SpecialEffectControl sec = _gameObject.GetComponent<SpecialEffectControl>();
        if (null == sec)
        {
            NGUITools.SetActive(_gameObject, state);
            if (dynamic)
                Object.Destroy(_gameObject);
        }
        else
        {
            if (state)
                sec.OnShow();
            else
            {
                sec.isDestroy = dynamic;
                sec.OnHide();
            }
        }
    }
}
