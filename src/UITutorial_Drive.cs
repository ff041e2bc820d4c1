/*
 * Keeps tran_Drive attached to the drive-traffic button of the change-map screen. Update searches
 * for UIChangeMap every frame until it is found. From then on, each frame it parents tran_Drive to
 * that button with zero local offset.
 */
using System;
using UnityEngine;

public class UITutorial_Drive : UITutorial
{
    public Transform tran_Drive;
    private Transform changeMap_Drive;

    private void Update()
    {
        if (null == this.changeMap_Drive)
        {
            UIChangeMap iChangeMap = UnityEngine.Object.FindObjectOfType<UIChangeMap>();
            if (null != iChangeMap)
            {
                this.changeMap_Drive = iChangeMap.btnDriveTraffic.transform;
            }
        }
        if (null != this.tran_Drive && null != this.changeMap_Drive)
        {
            // Runs every frame, not once, so the marker also snaps back to the button if something
            // moves it.
            this.tran_Drive.SetParent(this.changeMap_Drive);
            this.tran_Drive.localPosition = Vector3.zero;
        }
    }
}
