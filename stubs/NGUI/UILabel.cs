// Stand-in for NGUI's UILabel: a text widget that keeps its text.
public class UILabel : UIWidget
{
    protected string mText = "";

    public string text
    {
        get { return mText; }
        set { mText = value; }
    }
}
