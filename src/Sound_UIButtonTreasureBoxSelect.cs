/*
 * On press, plays the button sound unless the box at treasureBoxIndex has grade None. The index is
 * one-based, so 1 reads the first entry of m_treasureBoxs.
 */
using UnityEngine;

public class Sound_UIButtonTreasureBoxSelect : MonoBehaviour 
{
    public int treasureBoxIndex = 1;
    void OnPress(bool press)
    {
        if(press)
        {
            if (TreasureBoxGrade.None == TreasureBoxManage.m_treasureBoxs[treasureBoxIndex - 1].grade)
                return;
            if (SingletonDontDestroy<PlaySoundControl>.Instance)
                SingletonDontDestroy<PlaySoundControl>.Instance.Play(SoundType.UI_Button);
        }
    }
}
