/*
 * Turns the FloatSelf, LookAtCameraYRotationOnly and both RotateSelf components off or on
 * together. Unity does not call these methods on its own, because their names differ from its
 * OnBecameVisible and OnBecameInvisible messages.
 */
using UnityEngine;

public class TreasureBoxShowControl : MonoBehaviour
{
    public FloatSelf        floatSelf;
    public LookAtCameraYRotationOnly lookAtCamera;
    public RotateSelf       rotateSelf_01;
    public RotateSelf       rotateSelf_02;

    public void MyOnBecameInvisible()
    {
        floatSelf.enabled = false;
        lookAtCamera.enabled = false;
        rotateSelf_01.enabled = false;
        rotateSelf_02.enabled = false;
    }

    public void MyOnBecameVisible()
    {
        floatSelf.enabled = true;
        lookAtCamera.enabled = true;
        rotateSelf_01.enabled = true;
        rotateSelf_02.enabled = true;
    }
}
