using UnityEngine;

public abstract class Singleton<T> : MonoBehaviour where T : Singleton<T>
{
    protected static Singleton<T> _instance;

    public static T Instance
    {
        get
        {
            if (object.ReferenceEquals(Singleton<T>._instance, null))
            {
                return null;
            }
            return (T)Singleton<T>._instance;
        }
    }

    protected virtual void Awake()
    {
        if (Singleton<T>._instance == null)
        {
            Singleton<T>._instance = this;
        }
        else if (Singleton<T>._instance != this)
        {
            Debug.LogWarning("one instance already created :" + Singleton<T>._instance.name + " destroy this new one!");
            Destroy(base.gameObject);
            return;
        }
        InitOnAwake();
    }

    protected virtual void InitOnAwake()
    {
    }

    protected virtual void OnDestroy()
    {
        if (Singleton<T>._instance == this)
        {
            Singleton<T>._instance = null;
        }
    }
}
