/*
 * Data holder pairing a waterdrop transform with its sprite, origin scale and type.
 */
using UnityEngine;

public class WaterdropStruct
{
    public Transform waterdrop;
    public UISprite uiSprite;
    public float originScale;
    public int type = 1;
}
