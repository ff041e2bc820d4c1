/*
 * Base for achievement checks. Awake caches the control, parents this object under it and runs the
 * InitAwake hook; subclasses override InitAwake or InitCheck to subscribe or test.
 */
using UnityEngine;

public class AchievementCheck : MonoBehaviour
{
    protected AchievementControl thisControl;

    //配置组件
    private void Awake()
    {
        thisControl = AchievementControl.Instance;
        this.transform.SetParent(AchievementControl.Instance.transform);
        InitAwake();
    }

    protected virtual void InitAwake()
    {
    }

    //初始化检测条件
    public virtual void InitCheck()
    {
    }
}
