/*
 * Destroys its GameObject timeOut seconds after Awake, optionally detaching its children first so
 * they outlive it.
 */
using UnityEngine;

[System.Serializable]
public class TimedObjectDestructor : MonoBehaviour {
	public float timeOut;
	public bool detachChildren;

	public TimedObjectDestructor() {
		timeOut = 1.0f;
	}

	public virtual void Awake() {
		// The delay is read once here, so later timeOut changes have no effect.
		Invoke("DestroyNow", timeOut);
	}

	public virtual void DestroyNow() {
		if(detachChildren) {
			transform.DetachChildren();
		}

		DestroyObject (gameObject);
	}

	public virtual void Main() {}
}
