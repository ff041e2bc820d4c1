/*
 * Base for tutorial UI pages: Awake fetches the TutorialUIControl singleton and calls InitAwake,
 * and subclasses extend InitAwake, InitOnEnable and InitOnDisable. The default InitAwake places a
 * hint prefab at hintPosition when one is set.
 */
using UnityEngine;

public class UITutorial : MonoBehaviour {
    [HideInInspector]
    public TutorialUIControl thisControl;

    [Header("Hint Position")]
    public Transform hintPosition;

    [Header("EscListener")]
    public bool IsShieldEscListener=false;

    [Header("TutorialID")]
    public int uiTutorialID = 1;

    [HideInInspector]
    public int nextUITurorialID = -1;

    [HideInInspector]
    public int nextSceneTurorialID = -1;

    [HideInInspector]
    public int uiTutorialFlurryID = -1;

    void Awake() {
        thisControl = Singleton<TutorialUIControl>.Instance;

        InitAwake();
    }

    public virtual void InitAwake(){
        if (hintPosition) {
            GameObject objHint = Instantiate(thisControl.prefab_Hint) as GameObject;
            objHint.transform.SetParent(hintPosition);
            objHint.transform.localScale = Vector3.one;
            objHint.transform.localPosition = Vector3.zero;
            objHint.transform.localEulerAngles = Vector3.zero;
        }
    }

    public virtual void InitOnEnable(){

    }

    public virtual void InitOnDisable() {

    }

    /// <summary>
    /// Register and unregister both depend on IsShieldEscListener, so changing the flag while the
    /// page is enabled leaves them unpaired; the registered handler is empty.
    /// </summary>
    void OnEnable() {
        if (IsShieldEscListener) {
            thisControl.m_uiControl.RegisterOnEscListener(OnClickEsc);
        }
        InitOnEnable();
    }

    void OnDisable() {
        if (IsShieldEscListener) {
            thisControl.m_uiControl.UnRegisterOnEscListener(OnClickEsc);
        }
        InitOnDisable();
    }

    void OnClickEsc() {

    }
}
