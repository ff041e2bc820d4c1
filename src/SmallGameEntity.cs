/*
 * Holds the spawned parts of one small game; setActiveEntity is an empty virtual hook that
 * subclasses can override.
 */
using UnityEngine;

public class SmallGameEntity : MonoBehaviour
{
    public GameObject entityObject;
    public TrialPlayerPathPionts trialPlayerPathPionts;
    public AISafeDriving aiSafeDriving;
    
    public virtual void setActiveEntity (bool state)
    {
        
    }
}
