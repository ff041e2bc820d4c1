/*
 * Tutorial step that mirrors the trailer button's color onto its own sprite every frame and
 * recycles itself on the first click of that button.
 */
using UnityEngine;
public class UITutorial_Trailer : UITutorial
{
    public UISprite spr_Trailer;
    private UISprite play_Trailer;

    private void Start()
    {
        UIPlay play = FindObjectOfType(typeof(UIPlay)) as UIPlay;
        if (!object.ReferenceEquals(play, null))
        {
            play_Trailer = play.btnTrailer.GetComponent<UISprite>();
            UIEventListener.Get(play.btnTrailer.gameObject).onClick += OnClickTrailer;
        }
    }
    private void OnClickTrailer(GameObject button)
    {
        // Unsubscribing before recycling keeps a later trailer click from reaching this step
        // again.
        UIEventListener.Get(button.gameObject).onClick -= OnClickTrailer;
        thisControl.Recycle(this);
    }
    private void Update()
    {
        if (!object.ReferenceEquals(spr_Trailer, null) && !object.ReferenceEquals(play_Trailer, null))
        {
            spr_Trailer.color = play_Trailer.color;
        }
    }
}
