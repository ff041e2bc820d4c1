// Stand-in for NGUI's UIButton: a button with its normal sprite and the onClick delegate list.
using System.Collections.Generic;

public class UIButton : UIButtonColor
{
    public List<EventDelegate> onClick = new List<EventDelegate>();

    protected string mNormalSprite;

    /// <summary>
    /// The sprite shown in the normal state, set on the sprite of the same object (the stand-in
    /// has no hover, pressed or disabled sprites, so it is always the one shown).
    /// </summary>
    public string normalSprite
    {
        get { return mNormalSprite; }
        set
        {
            mNormalSprite = value;
            UISprite s = GetComponent<UISprite>();
            if (s != null) s.spriteName = value;
        }
    }
}
