// Stand-in for NGUI's UIScrollBar: a progress bar that shows a scroll position.
public class UIScrollBar : UIProgressBar
{
}
