/*
 * Keeps one persistent controller that owns the achievement checkers that are still needed. On
 * Awake it becomes the singleton or destroys itself as a duplicate, survives scene loads, and asks
 * AchievementManage which achievements are unfinished. For each unfinished one it creates a new
 * GameObject carrying the matching AchievementCheck component and stores it in
 * list_AchievementChecks. InitCheck later forwards to every stored checker, and recycle lets a
 * finished checker be removed and destroyed; AchievementManage must already be initialised,
 * because the completion queries read its loaded rows and detect-type map.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 成就检测控制.
/// </summary>
public class AchievementControl : MonoBehaviour
{
	
	/// <summary>
	/// 控件单例.
	/// </summary>
	static AchievementControl _instance = null;
	/// <summary>
	/// Checkers created by InitAwake, one entry per unfinished achievement or achievement group;
	/// entries leave the list through recycle.
	/// </summary>
	public List<AchievementCheck> list_AchievementChecks = new List<AchievementCheck>();
	
	/// <summary>
	/// 属性.控件单例.
	/// </summary>
	public static AchievementControl Instance {
		// Lazily resolves the singleton: an instance already in the scene is reused first, and
		// only if none is found is a new GameObject created. AddComponent runs Awake at once, so
		// _instance is already this object and the checkers exist when the assignment completes.
		get	{
			if (_instance == null) {				
				_instance = FindObjectOfType(typeof(AchievementControl))as AchievementControl;
				if (_instance == null) {
					_instance = new GameObject("AchievementControl").AddComponent<AchievementControl>();
				}
			}
			return _instance;
		}
	}
	
	/// <summary>
	/// 重写 Awake.
	/// </summary>
	protected virtual void Awake()
	{
		// The first instance to wake claims the singleton; a later one logs a warning, destroys
		// its own GameObject and returns before InitAwake, so checkers are never created twice.
		if (_instance == null) {
			_instance = this;
		} else if (_instance != this) {			
			Debug.LogWarning("one instance already created :"+_instance.name+" destroy this new one!");
			Destroy(gameObject);
			return;
		}
		// Kept across scene loads so the singleton reference and the checker list stay valid after
		// scene changes.
		DontDestroyOnLoad(gameObject);			
	
		InitAwake();
		
	}
	
	/// <summary>
	/// Each block asks AchievementManage whether an achievement type is still incomplete and, if
	/// so, creates a fresh GameObject named after it with the matching AchievementCheck subclass.
	/// Finished achievements get no checker, so a player with everything done ends with an empty
	/// list.
	/// </summary>
	public void InitAwake()
	{
		// CheckStatisticsCompleteState is true only when every statistics row of that type is
		// complete, so a type with several tiered targets keeps its checker until the last tier is
		// reached.
		if (!AchievementManage.CheckStatisticsCompleteState(AchievementStatisticsType.StayAirTime)) {
			GameObject tempGameObject = new GameObject("StayAirTime");
			AchievementCheck tempAchievementCheck = tempGameObject.AddComponent<StayAirTime>();
			list_AchievementChecks.Add(tempAchievementCheck);	
		}		

		if (!AchievementManage.CheckStatisticsCompleteState(AchievementStatisticsType.MaxSpeed)) {
			GameObject tempGameObject = new GameObject("MaxSpeed");
			AchievementCheck tempAchievementCheck = tempGameObject.AddComponent<MaxSpeed>();
			list_AchievementChecks.Add(tempAchievementCheck);
		}
		
		if (!AchievementManage.CheckStatisticsCompleteState(AchievementStatisticsType.HitFireHydrant)) {
			GameObject tempGameObject = new GameObject("HitFireHydrant");
			AchievementCheck tempAchievementCheck = tempGameObject.AddComponent<HitFireHydrant>();
			list_AchievementChecks.Add(tempAchievementCheck);
		}
		
		if (!AchievementManage.CheckStatisticsCompleteState(AchievementStatisticsType.HitTelegraphPole)) {
			GameObject tempGameObject = new GameObject("HitTelegraphPole");
			AchievementCheck tempAchievementCheck = tempGameObject.AddComponent<HitTelegraphPole>();
			list_AchievementChecks.Add(tempAchievementCheck);
		}
		
		// The three upgrade types share one CarSystemUpgrade checker, created while at least one
		// of them is incomplete.
		if (!AchievementManage.CheckStatisticsCompleteState(AchievementStatisticsType.PowerUpgrade) || !AchievementManage.CheckStatisticsCompleteState(AchievementStatisticsType.ControlUpgrade) || !AchievementManage.CheckStatisticsCompleteState(AchievementStatisticsType.BrakeUpgrade)) {
			GameObject tempGameObject = new GameObject("CarSystemUpgrade");
			AchievementCheck tempAchievementCheck = tempGameObject.AddComponent<CarSystemUpgrade>();
			list_AchievementChecks.Add(tempAchievementCheck);
		}
		
		if (!AchievementManage.CheckStatisticsCompleteState(AchievementStatisticsType.AcquireTreasureBox)) {
			GameObject tempGameObject = new GameObject("AcquireTreasureBox");
			AchievementCheck tempAchievementCheck = tempGameObject.AddComponent<AcquireTreasureBox>();
			list_AchievementChecks.Add(tempAchievementCheck);
		}
		
		if (!AchievementManage.CheckStatisticsCompleteState(AchievementStatisticsType.GoldNum)) {
			GameObject tempGameObject = new GameObject("AchievementGoldNum");
			AchievementCheck tempAchievementCheck = tempGameObject.AddComponent<AchievementGoldNum>();
			list_AchievementChecks.Add(tempAchievementCheck);
		}
		
		if (!AchievementManage.CheckStatisticsCompleteState(AchievementStatisticsType.CloseAssist_120KMP_Time)) {
			GameObject tempGameObject = new GameObject("CloseAssist_120KMP_Time");
			AchievementCheck tempAchievementCheck = tempGameObject.AddComponent<CloseAssist_120KMP_Time>();
			list_AchievementChecks.Add(tempAchievementCheck);
		}
		
		// Likewise one CompleteSmallGame checker covers the destruction, safe driving and trial
		// types.
		if (!AchievementManage.CheckStatisticsCompleteState(AchievementStatisticsType.CompleteDestrution) || !AchievementManage.CheckStatisticsCompleteState(AchievementStatisticsType.CompleteSafeDriving) || !AchievementManage.CheckStatisticsCompleteState(AchievementStatisticsType.CompleteTrial)) {
			GameObject tempGameObject = new GameObject("CompleteSmallGame");
			AchievementCheck tempAchievementCheck = tempGameObject.AddComponent<CompleteSmallGame>();
			list_AchievementChecks.Add(tempAchievementCheck);
		}
		
		if (!AchievementManage.CheckStatisticsCompleteState(AchievementStatisticsType.InTrialUseTrailer)) {
			GameObject tempGameObject = new GameObject("InTrialUseTrailer");
			AchievementCheck tempAchievementCheck = tempGameObject.AddComponent<InTrialUseTrailer>();
			list_AchievementChecks.Add(tempAchievementCheck);
		}
		
		if (!AchievementManage.CheckStatisticsCompleteState(AchievementStatisticsType.PossessCarNumber)) {
			GameObject tempGameObject = new GameObject("PossessCarNumber");
			AchievementCheck tempAchievementCheck = tempGameObject.AddComponent<PossessCarNumber>();
			list_AchievementChecks.Add(tempAchievementCheck);
		}
		
		if (!AchievementManage.CheckStatisticsCompleteState(AchievementStatisticsType.DrivingTime)) {
			GameObject tempGameObject = new GameObject("DrivingTime");
			AchievementCheck tempAchievementCheck = tempGameObject.AddComponent<DrivingTime>();
			list_AchievementChecks.Add(tempAchievementCheck);
		}
		
		// Detect-type queries go through mapDetect, so every detect type checked here must appear
		// in the achievement data, or the dictionary lookup throws KeyNotFoundException.
		if (!AchievementManage.CheckDetectCompleteState(AchievementDetectType.FirstDrift)) {
			GameObject tempGameObject = new GameObject("Ach_FristDrift");
			AchievementCheck tempAchievementCheck = tempGameObject.AddComponent<Ach_FristDrift>();
			list_AchievementChecks.Add(tempAchievementCheck);
		}
		
		if (!AchievementManage.CheckDetectCompleteState(AchievementDetectType.FristStayAir)) {
			GameObject tempGameObject = new GameObject("Ach_FristStayAir");
			AchievementCheck tempAchievementCheck = tempGameObject.AddComponent<Ach_FristStayAir>();
			list_AchievementChecks.Add(tempAchievementCheck);
		}
		
		if (!AchievementManage.CheckDetectCompleteState(AchievementDetectType.CompleteTeaching)) {
			GameObject tempGameObject = new GameObject("Ach_CompleteTutorial");
			AchievementCheck tempAchievementCheck = tempGameObject.AddComponent<Ach_CompleteTutorial>();
			list_AchievementChecks.Add(tempAchievementCheck);
		}
		
		if (!AchievementManage.CheckDetectCompleteState(AchievementDetectType.FirstCompleteSmallGame)) {
			GameObject tempGameObject = new GameObject("Ach_CompleteSmallGame");
			AchievementCheck tempAchievementCheck = tempGameObject.AddComponent<Ach_CompleteSmallGame>();
			list_AchievementChecks.Add(tempAchievementCheck);
		}
		
		if (!AchievementManage.CheckDetectCompleteState(AchievementDetectType.FirstLuckdraw)) {
			GameObject tempGameObject = new GameObject("Ach_LuckDraw");
			AchievementCheck tempAchievementCheck = tempGameObject.AddComponent<Ach_LuckDraw>();
			list_AchievementChecks.Add(tempAchievementCheck);
		}
		
		if (!AchievementManage.CheckDetectCompleteState(AchievementDetectType.FirstInAccident)) {
			GameObject tempGameObject = new GameObject("Ach_InAccident");
			AchievementCheck tempAchievementCheck = tempGameObject.AddComponent<Ach_InAccident>();
			list_AchievementChecks.Add(tempAchievementCheck);
		}
		
		if (!AchievementManage.CheckDetectCompleteState(AchievementDetectType.FirstUnlockCar)) {
			GameObject tempGameObject = new GameObject("Ach_FristUnlockCar");
			AchievementCheck tempAchievementCheck = tempGameObject.AddComponent<Ach_FristUnlockCar>();
			list_AchievementChecks.Add(tempAchievementCheck);
		}
		
		if (!AchievementManage.CheckDetectCompleteState(AchievementDetectType.FirstUpgradeCar)) {
			GameObject tempGameObject = new GameObject("Ach_FristUpgradeCar");
			AchievementCheck tempAchievementCheck = tempGameObject.AddComponent<Ach_FristUpgradeCar>();
			list_AchievementChecks.Add(tempAchievementCheck);
		}

		// Seaport and mountain entry share a single Ach_FristEnterNewZone checker, kept while
		// either is incomplete.
		if (!AchievementManage.CheckDetectCompleteState(AchievementDetectType.FirstEnterSeaport) || !AchievementManage.CheckDetectCompleteState(AchievementDetectType.FirstEnterMountain)) {
			GameObject tempGameObject = new GameObject("Ach_FristEnterNewZone");
			AchievementCheck tempAchievementCheck = tempGameObject.AddComponent<Ach_FristEnterNewZone>();
			list_AchievementChecks.Add(tempAchievementCheck);
		}
	}
	
	/// <summary>
	/// Forwards to each checker's InitCheck in list order; AchievementSetting calls this at the end
	/// of the first frame.
	/// </summary>
	public void InitCheck()
	{
		for (int i = 0; i < list_AchievementChecks.Count; i++) {
			// ReferenceEquals skips only true null references; it does not use Unity's overloaded
			// equality for destroyed objects.
			if (!ReferenceEquals(list_AchievementChecks [i], null)) {
				list_AchievementChecks [i].InitCheck();
			}
		}
	}
	
	public void recycle(AchievementCheck achievementCheck)
	{				
		// Destroy runs only when the checker was in the list, so recycling the same checker twice,
		// or one not created here, does nothing.
		if (list_AchievementChecks.Remove(achievementCheck)) {
			Destroy(achievementCheck.gameObject);
		}
	}
}
