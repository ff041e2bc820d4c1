/*
 * Runs a loading screen. The static LoadScene stores the target scene and display mode, then
 * switches to the loading scene, whose instance reads those statics. Update first plays a short
 * fake lead-in, then starts an async load held before activation. It eases the bar toward the
 * load's progress and lets the scene activate once the bar shows 100%. Enter mode shows a fill
 * sprite and a percentage; Switch mode hides them and cycles a dotted text.
 */
using UnityEngine;
using System.Collections;

public class UILoading : Singleton<UILoading>
{
	public enum LoadingType
	{
		Enter = 1,
		Switch = 2
	}

	public UISprite loadingSprite;
	public UILabel loadingInfo;
	public UILabel loadingText;

	public float loadingSpeed = 1.0f;
	public float intervalTime = 0.1f;

	private AsyncOperation operation;
	private float targetValue;
	private float sliderValue;
	private float randomValue;

	private float time;
	/// <summary>
	/// Static, so the values set by LoadScene survive the change to the loading scene.
	/// </summary>
	private static string sceneName = SceneLoadingManage.Main;
	private static LoadingType loadingType = LoadingType.Enter;

	void Start()
	{
		loadingSpeed = SceneLoadingManage.Main == sceneName ? 2 : 1;

		// Lead-in threshold between 0.1 and 0.4; the real load starts once the bar passes it.
		randomValue = Random.value * 0.3f + 0.1f;

		if (loadingType == LoadingType.Switch) {
			NGUITools.SetActive(loadingSprite.gameObject, false);
			NGUITools.SetActive(loadingInfo.gameObject, false);
		}
	}

	IEnumerator AsyncLoading()
	{
		operation = Application.LoadLevelAsync(sceneName);
		operation.allowSceneActivation = false;
		yield return operation;
	}

	void Update()
	{
		if (operation == null) {
			sliderValue = Mathf.Lerp(sliderValue, 1, Time.deltaTime * loadingSpeed);
			if (sliderValue >= randomValue) {
				StartCoroutine("AsyncLoading");
			}
		} else {
			targetValue = operation.progress;
			// Unity holds progress at 0.9 while activation is not allowed, so 0.9 is treated as
			// finished.
			if (operation.progress >= 0.9f) {
				targetValue = 1.0f;
			}
			if (targetValue >= sliderValue) {
				sliderValue = Mathf.Lerp(sliderValue, targetValue, Time.deltaTime * loadingSpeed);
				// Lerp only approaches its target, so snapping within 0.01 lets the bar reach
				// exactly 1.
				if (Mathf.Abs(sliderValue - targetValue) < 0.01f) {
					sliderValue = targetValue;
				}
			}
			// The truncated percent must be 100. For example, 0.995 gives 99 and keeps waiting, so
			// activation only follows the snap to 1.
			if ((int)(sliderValue * 100) >= 99.9f) {
				operation.allowSceneActivation = true;
			}
		}

		if (loadingType == LoadingType.Enter) {
			UpdateLoadingEnter();
		} else {
			UpdateLoadingSwitch();
		}
	}

	void UpdateLoadingEnter()
	{
		loadingSprite.fillAmount = sliderValue;
		loadingInfo.text = ((int)(sliderValue * 100)).ToString() + "%";
	}

	void UpdateLoadingSwitch()
	{
		RefreshLoadingText();
	}

	void RefreshLoadingText()
	{
		time += Time.deltaTime;

		// With intervalTime 0.1, time 0.25 gives step 2 of 4, which shows "Loading . .".
		switch ((int)(time / intervalTime) % 4) {
		case 0:
			loadingText.text = "Loading";
			break;
		case 1:
			loadingText.text = "Loading .";
			break;
		case 2:
			loadingText.text = "Loading . .";
			break;
		case 3:
			loadingText.text = "Loading . . .";
			break;
		}
	}

	public static void SetLoadScene(string _sceneName)
	{
		sceneName = _sceneName;
	}

	public static void LoadScene(string _sceneName, LoadingType _loadingType = LoadingType.Enter)
	{
		loadingType = _loadingType;
		sceneName = _sceneName;
		Application.LoadLevel(SceneLoadingManage.Loading);
	}



}
