/*
 * Plays the draw-turn sound each time the SpecialEffectLuckDrawTurn on the same GameObject raises
 * OnDrawTurn; that component must be on this object, or Awake fails.
 */
using UnityEngine;

public class UIDrawTurn : MonoBehaviour {

    private SpecialEffectLuckDrawTurn luckDrawTurn;

    void Awake()
    {
        luckDrawTurn = this.gameObject.GetComponent<SpecialEffectLuckDrawTurn>();
        luckDrawTurn.OnDrawTurn += OnDrawTurn;
    }

    void OnDrawTurn()
    {
        // The sound singleton may not exist, for example when no PlaySoundControl has been
        // created, so the sound is skipped then.
        if (SingletonDontDestroy<PlaySoundControl>.Instance != null)
        {
            SingletonDontDestroy<PlaySoundControl>.Instance.Play(SoundType.UI_DrawTurn);
        }
    }
}
