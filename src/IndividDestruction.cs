/*
 * Overrides setActiveEntrance only to call the base version, adding no behavior.
 */
using UnityEngine;

public class IndividDestruction : SmallGameIndivid
{
    public override void setActiveEntrance(bool state)
    {
        base.setActiveEntrance(state);
    }
}
