/*
 * Overrides setActiveEntrance only to call the base version, adding no behavior.
 */
using UnityEngine;

public class IndividSafeDriving : SmallGameIndivid
 {
    //安全驾驶...
    public override void setActiveEntrance(bool state)
    {
        base.setActiveEntrance(state);
    }
}
