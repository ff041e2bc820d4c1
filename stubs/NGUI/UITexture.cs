// Stand-in for NGUI's UITexture: a widget that shows a whole texture (only its colour is used).
public class UITexture : UIWidget
{
}
