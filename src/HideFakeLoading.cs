/*
 * On its first Start, waits for the end of the frame, sets a static flag and hides the platform's
 * fake loading screen; later instances skip this.
 */
using UnityEngine;
using System.Collections;

public class HideFakeLoading : MonoBehaviour
{

    void Start()
    {
        if (!IsHideFakeLoading)
        {
            StartCoroutine(_HideFakeLoading());
        }
    }
        

    IEnumerator _HideFakeLoading()
    {
        yield return new WaitForEndOfFrame();
        IsHideFakeLoading = true;
        Platform.HideFakeLoading();
    }

    public static bool IsHideFakeLoading = false;

}
