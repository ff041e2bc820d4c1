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
            if (object.ReferenceEquals(SingletonDontDestroy<T>._instance, null))
            {
                return null;
            }
            return (T)SingletonDontDestroy<T>._instance;
        }
    }

    protected virtual void Awake()
    {
        if (SingletonDontDestroy<T>._instance == null)
        {
            SingletonDontDestroy<T>._instance = this;
        }
        else if (SingletonDontDestroy<T>._instance != this)
        {
            Debug.LogWarning("one instance already created :" + SingletonDontDestroy<T>._instance.name + " destroy this new one!");
            Destroy(base.gameObject);
            return;
        }
        DontDestroyOnLoad(base.gameObject);
        InitAwake();
    }

    protected virtual void InitAwake()
    {
    }

    protected virtual void OnDestroy()
    {
        if (SingletonDontDestroy<T>._instance == this)
        {
            SingletonDontDestroy<T>._instance = null;
        }
    }
}
