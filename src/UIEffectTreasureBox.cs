/*
 * Subscribes to TreasureBoxManage's pickup event for the object's lifetime. On each pickup it
 * converts the box's world position to screen coordinates through the main camera and starts the
 * 3D treasure effect there.
 */
using UnityEngine;

public class UIEffectTreasureBox : MonoBehaviour {

    public SpecialEffectTreasure3D effectTreasure;

    private Camera mainCamera;
    void Awake()
    {
        TreasureBoxManage.RegisterOnGetTreasureBoxListener(OnGetTreasureBox);
    }

    void OnDestroy()
    {
        TreasureBoxManage.UnRegisterOnGetTreasureBoxListener(OnGetTreasureBox);
    }

    public void OnGetTreasureBox(TreasureBoxGrade treasureBoxGrade, Vector3 treasurePosition,int group)
    {
        if (null == mainCamera)
        {
            // The camera is looked up by tag once and cached for later pickups.
            mainCamera = GameObject.FindWithTag(TagManage.MainCamera).GetComponent<Camera>();
        }

        if (null != mainCamera)
        {
            Vector3 temp = mainCamera.WorldToScreenPoint(treasurePosition);
            // Only the screen x and y are passed on, so the depth is zeroed.
            temp.z = 0;

            effectTreasure.startUpEffect(temp);
        }
        else
        {
            Debug.LogWarning("mainCamera no find  !!! ");
        }
    }
}
