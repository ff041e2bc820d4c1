/*
 * Same single-instance pattern as Singleton, but the kept object is marked DontDestroyOnLoad so it
 * survives scene loads, and subclasses initialise in InitAwake. A duplicate, such as one in a
 * reloaded scene, destroys its own GameObject and leaves the existing instance in place.
 */
using UnityEngine;

/************************************************************************/
/* Singleton DontDestroy
 * method InitAwake() need new method
 * method OnDestroy() needn't destroy this Singleton
 *  */
/************************************************************************/
public abstract class SingletonDontDestroy<T> : MonoBehaviour where T : SingletonDontDestroy<T>
{
    protected static SingletonDontDestroy<T> _instance;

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
        // Only the kept instance reaches this line, so duplicates are never marked as persistent.
        DontDestroyOnLoad(gameObject);
        InitAwake();
    }

    protected virtual void InitAwake()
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
