/*
 * Shows a short hint and allows only one such hint on screen. Each new instance hides the instance
 * that came before it in its Start. With the Time type it hands itself back to thisControl after
 * AliveTime seconds. With the Trigger type it sets no timer of its own.
 */
using UnityEngine;

public class UITutorial_HintAppear : UITutorial
{
    public enum HintAppearType
    {
        Time = 1,
        Trigger
    }

    /// <summary>
    /// The hint started most recently, shared by all instances; a later Start overwrites it.
    /// </summary>
    private static UITutorial_HintAppear instance;
    public float AliveTime = 1f;
    public UITutorial_HintAppear.HintAppearType hintAppearType = UITutorial_HintAppear.HintAppearType.Time;

    private void Start()
    {
        if (null != UITutorial_HintAppear.instance)
        {
            NGUITools.SetActive(UITutorial_HintAppear.instance.gameObject, false);
        }
        UITutorial_HintAppear.instance = this;
        if (this.hintAppearType == UITutorial_HintAppear.HintAppearType.Time)
        {
            // Invoke calls RecycleSelf by name, so renaming that method stops the timer from
            // finding it.
            base.Invoke("RecycleSelf", this.AliveTime);
        }
    }

    private void RecycleSelf()
    {
        base.thisControl.Recycle(this);
    }
}
