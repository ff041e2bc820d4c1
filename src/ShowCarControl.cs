/*
 * Scene singleton that keeps one display model of the player's current car. ShowCurrentPlayerCar
 * reloads the prefab only when no model is shown or the car ID has changed. It places the model at
 * that car's preset position and caches its "Com" child.
 */
using UnityEngine;

public class ShowCarControl : Singleton<ShowCarControl>
{
    public Vector3[] m_showCarPositions;

    public Transform currentCom;
    private GameObject currentShowCar;
    private int lastCarID = -1;
    public void ShowCurrentPlayerCar()
    {
        if (null == currentShowCar || lastCarID != GameData.GetPlayerCarID())
        {
            HideCurrentPlayerCar();
            lastCarID = GameData.GetPlayerCarID();
            // Car IDs are 1-based, so car ID 1 uses prefab path 0 and position 0.
            currentShowCar = Instantiate(Resources.Load(ResourcesManage.path_PerfabShowCars[GameData.GetPlayerCarID() - 1], typeof(GameObject))) as GameObject;
            currentShowCar.transform.parent = transform;
            currentShowCar.transform.position = m_showCarPositions[GameData.GetPlayerCarID() - 1];
            currentCom = currentShowCar.transform.FindChild("Com");
        }
    }
    public void HideCurrentPlayerCar()
    {
        if (null != currentShowCar)
        {
            Destroy(currentShowCar.gameObject);
        }
    }
    public Transform GetCurrentPlayerCar()
    {
        return currentShowCar.transform;
    }
}
