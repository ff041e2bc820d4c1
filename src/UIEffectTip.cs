/*
 * Shows a short tip text that disappears by itself. Play picks one of three static messages and
 * resets the timer. It activates the object and starts the coroutine only if none is running.
 * Calling Play again while visible swaps the text and restarts the full showTime countdown.
 */
using UnityEngine;
using System.Collections;

//自动份带消失的提示文字
public class UIEffectTip : UISpecialEffectUser
{
    public enum TipType
    {
        /// <summary>
        /// Values start at 1; any other value leaves the label's current text in place.
        /// </summary>
        Version = 1,
        TreasureBox,
        Tutorial,
    }

    public static string tipVersion = "Coming Next Version...";

    public static string tipTreasureBox = "You have 5 bonus boxes already...";

    public static string tipTutorial = "Please complete the novice guidance first...";

    public UILabel lab_Info;
    private bool isRunning = false;
    private float time = 0f;
    public float showTime = 3f;

    //播放
    public void Play(TipType tipType)
    {
        switch (tipType)
        {
            case TipType.Version:
                lab_Info.text = tipVersion;
                break;

            case TipType.TreasureBox:
                lab_Info.text = tipTreasureBox;
                break;

            case TipType.Tutorial:
                lab_Info.text = tipTutorial;
                break;
        }

        // Resetting time also extends a running display, since EffectShow reads the same field.
        time = 0f;
        if (!isRunning)
        {
            SpecialEffectControl.SetActive(this.gameObject, true);
            // Started by name, so the string must match the coroutine method's name.
            StartCoroutine("EffectShow");
        }
    }

    void Start()
    {
    }

    IEnumerator EffectShow()
    {
        isRunning = true;
        // With showTime 3, the tip hides about 3 seconds after the last Play call.
        while (time <= showTime)
        {
            time += Time.deltaTime;
            yield return new WaitForSeconds(0f);
        }

        isRunning = false;

        SpecialEffectControl.SetActive(this.gameObject, false);
    }
}
