/*
 * Tutorial step that pauses the game while shown and closes when the player presses the
 * steer-right button. InitAwake places an extra hint at a second anchor. Start finds the play
 * screen, caches its forward and right sprites and hooks the right button. Update then copies
 * their size and color onto this step's own sprites each frame, so the highlight follows the real
 * buttons.
 */
using UnityEngine;

public class UITutorial_Right : UITutorial
{
    public UISprite spr_Forward;
    public UISprite spr_Right;

    private UISprite play_Forward;
    private UISprite play_Right;
    [Header("Hint Position_02")]
    public Transform hintPosition_02;

    public override void InitAwake()
    {
        base.InitAwake();
        //Set Pos_02
        if (hintPosition_02)
        {
            // The hint is parented to the anchor with identity local scale, position and rotation,
            // so it sits exactly on hintPosition_02.
            GameObject tutorial = Instantiate(thisControl.prefab_Hint) as GameObject;
            tutorial.transform.SetParent(hintPosition_02);
            tutorial.transform.localScale = Vector3.one;
            tutorial.transform.localPosition = Vector3.zero;
            tutorial.transform.localEulerAngles = Vector3.zero;
        }
    }

    public override void InitOnEnable()
    {
        if (Singleton<GameControl>.Instance)
        {
            Singleton<GameControl>.Instance.setPause();
        }
    }

    public override void InitOnDisable()
    {
        if (Singleton<GameControl>.Instance)
        {
            Singleton<GameControl>.Instance.setResume();
        }
    }

    private void Start()
    {
        UIPlay play = FindObjectOfType(typeof(UIPlay)) as UIPlay;
        if (!object.ReferenceEquals(play, null))
        {
            play_Forward = play.btnMoveForward.GetComponent<UISprite>();
            play_Right = play.uiPlaySteer.btnRight.GetComponent<UISprite>();
            UIEventListener.Get(play.uiPlaySteer.btnRight.gameObject).onPress += OnPressRight;
        }
    }
    private void OnPressRight(GameObject button, bool press)
    {
        if (press)
        {
            // Only the press-down edge closes the step. The handler removes itself first, so a
            // later press cannot recycle it again.
            UIEventListener.Get(button.gameObject).onPress -= OnPressRight;
            thisControl.Recycle(this);
        }
    }
    private void Update()
    {
        if (!object.ReferenceEquals(spr_Forward, null) && !object.ReferenceEquals(play_Forward, null))
        {
            spr_Forward.width = play_Forward.width;
            spr_Forward.height = play_Forward.height;
        }
        if (!object.ReferenceEquals(spr_Right, null) && !object.ReferenceEquals(play_Right, null))
        {
            spr_Right.color = play_Right.color;
        }
    }
}
