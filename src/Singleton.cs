/*
 * Generic base that gives each MonoBehaviour subclass T a single static instance. The first Awake
 * claims the slot and runs InitOnAwake. Later copies log a warning and destroy their GameObject
 * without initialising. OnDestroy frees the slot only when the object being destroyed is the one
 * that owns it.
 */
using UnityEngine;

public abstract class Singleton<T> : MonoBehaviour where T : Singleton<T>
{
    protected static Singleton<T> _instance;

    public static T Instance
    {
        get
        {
            if (object.ReferenceEquals(_instance, null))
            {
                return null;
            }
            return (T)_instance;
        }
    }

    protected virtual void Awake()
    {
        if (_instance == null)
        {
            _instance = this;
        }
        else if (_instance != this)
        {
            Debug.LogWarning("one instance already created :" + _instance.name + " destroy this new one!");
            Destroy(gameObject);
            return;
        }
        InitOnAwake();
    }

    protected virtual void InitOnAwake()
    {
    }

    protected virtual void OnDestroy()
    {
        if (_instance == this)
        {
            _instance = null;
        }
    }
}
