/*
 * Sizes and moves a horizontal progress bar to match a scroll view. Example: a 800-wide view over
 * 8 cells of width 200 gives a ratio of 800/1600 = 0.5, so a floor 600 wide gets a bar 300 wide.
 * The sizes are captured on each enable, so the bar updates only when the component is re-enabled.
 */
using UnityEngine;
public class UIMyScrollViewBar : MonoBehaviour
{
	public UISprite sprProgressBar;

	public UISprite sprFloor;

	public UIScrollView scrollView;

	private UIGrid grid;

	public float scrollViewLength;

	private float progressBarToFloorRatio;

	private float progressBarFloorLength;

	private float progressBarLength;

	private void OnEnable()
	{
		this.grid = this.scrollView.gameObject.GetComponentInChildren<UIGrid>();
		this.scrollViewLength = this.scrollView.gameObject.GetComponent<UIPanel>().GetViewSize().x;
		// With zero grid children the denominator is 0, the division gives +Infinity, and Clamp01
		// turns that into 1, so the bar fills the whole floor.
		this.progressBarToFloorRatio = this.scrollViewLength / (this.grid.cellWidth * this.grid.transform.childCount);
		this.progressBarToFloorRatio = Mathf.Clamp01(this.progressBarToFloorRatio);
		this.progressBarFloorLength = this.sprFloor.width;
		this.progressBarLength = this.progressBarToFloorRatio * this.progressBarFloorLength;
		this.sprProgressBar.width = (int)this.progressBarLength;
	}

	private void LateUpdate()
	{
		Vector3 localPosition = this.sprProgressBar.transform.localPosition;
		// The scroll view moves left as content scrolls, so its negated X is the distance
		// scrolled. In the example, X = -400 gives 200, clamped to [0, 300] so the bar never
		// leaves the floor.
		localPosition.x = Mathf.Clamp(-this.scrollView.transform.localPosition.x * this.progressBarToFloorRatio, 0f, this.progressBarFloorLength - this.progressBarLength);
		this.sprProgressBar.transform.localPosition = localPosition;
	}
}
