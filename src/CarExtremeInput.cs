/*
 * Generic base for car input components. It keeps one static instance per concrete type T and
 * caches the CarControl and CarSetting on the same GameObject. The first Awake claims the
 * instance, and later copies still run but are not returned by Instance. OnDestroy clears the slot
 * only when the registered instance itself goes away.
 */
using UnityEngine;


/// <summary>
/// 极限操控脚本中的输入脚本的抽象基类
/// </summary>
public abstract class CarExtremeInput<T> : MonoBehaviour where T : CarExtremeInput<T>
{
	private static CarExtremeInput<T> 				 _instance;				// 实例
	
	public static T Instance
	{
		get
		{
			// ReferenceEquals tests for a real null reference and skips Unity's overloaded ==
			// check.
			if(object.ReferenceEquals(_instance,null))
			{
				return null;
			}
			
			return (T)_instance;
		}
	}

	#region 外引用相关

	/// <summary>
	/// 车子的移动脚本(关联脚本)
	/// </summary>
	protected CarControl 				m_carControl			;

	/// <summary>
	/// 设置脚本(关联脚本)
	/// </summary>
	protected CarSetting                m_carSetting			;

	#endregion
	
	/// <summary>
	/// 构造函数
	/// </summary>
	protected CarExtremeInput()
	{
	}
	
	#region MonoBehaviour
	// 初始化
	protected virtual void Awake()
	{
		// These references are fetched before the instance check, so every copy has them even when
		// it does not become the instance.
		m_carControl = transform.GetComponent<CarControl>();
		m_carSetting = gameObject.GetComponent< CarSetting >();

		if (_instance == null)
		{
			_instance = this;
		}
		else if(_instance != this)
		{
			return;
		}
	}

	protected virtual void OnDestroy()
	{
		if (_instance == this)
		{
			_instance = null;
		}
	}

	#endregion
	
}
