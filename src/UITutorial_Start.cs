/*
 * Tutorial step that pins a marker onto the car-show start button and closes itself the first time
 * that button is clicked.
 */
using UnityEngine;
public class UITutorial_Start : UITutorial
{
    public Transform tran_Start;

    private Transform carShow_Start;

    private void Start()
    {
       

        UICarShow carshow = FindObjectOfType<UICarShow>();

        if (null != carshow)
        {
            carShow_Start = carshow.btnStart.transform;
            UIEventListener.Get(carshow.btnStart.gameObject).onClick += OnClickStart;
            tran_Start.SetParent(carshow.btnStart.transform);
            tran_Start.localPosition = Vector3.zero;
        }
    }

    private void OnClickStart(GameObject button)
    {
        UIEventListener.Get(button).onClick -= OnClickStart;
        // tran_Start now sits under the start button rather than this object, so it is hidden
        // directly before the step is recycled.
        NGUITools.SetActive(tran_Start.gameObject, false);

        this.enabled = false;

        thisControl.Recycle(this);
    }
}
