/*
 * Opens the achievement panel on click and, every frame, shows the new sign exactly when
 * AchievementManage.CheckNewAchievementCompleteState returns true.
 */
using UnityEngine;

/// <summary>
/// 成就入口按钮，有完成未领取的成就时显示提示标志
/// </summary>
public class UIAchievementEntrance : MonoBehaviour
{
    public UIButton btnAchievement;
    public GameObject newSign;      //有新成就可领取
    public UIAchievement m_uiAchievement;

    void Awake()
    {
        UIEventListener.Get(btnAchievement.gameObject).onClick += OnClickAchievement;
    }

    void Update()
    {
        // Only a mismatch toggles the sign, so SetActive is not called every frame.
        if (newSign.activeSelf != AchievementManage.CheckNewAchievementCompleteState())
        {
            NGUITools.SetActive(newSign, !newSign.activeSelf);
        }
    }

    void OnClickAchievement(GameObject button)
    {
        SpecialEffectControl.SetActive(m_uiAchievement.gameObject, true);
    }
}
