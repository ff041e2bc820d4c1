// Stand-in for NGUI's UISprite: a sprite from an atlas, kept by name.
public class UISprite : UIBasicSprite
{
    protected string mSpriteName;

    public string spriteName
    {
        get { return mSpriteName; }
        set { mSpriteName = value; }
    }
}
