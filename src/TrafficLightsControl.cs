/*
 * Cycles a junction's TrafficLight array through timed phases each frame, opening some roads and
 * closing the rest. The time accumulator restarts at zero once the whole cycle has passed.
 * Crossroads use four lights, alternating pairs 0 and 2 against 1 and 3; T junctions use three
 * lights, opening one at a time. setTrafficLight calls OpenRoad or CloseRoad only when a light's
 * state actually changes.
 */
using UnityEngine;

public class TrafficLightsControl : MonoBehaviour {

    /// <summary>
    /// 当前路口类型
    /// </summary>
    public TrafficLightType trafficLightType = TrafficLightType.CrossWay;
    public enum TrafficLightType {
        CrossWay = 1, // 4个灯 十字路口
        ThreeWay = 2, // 3个灯 T字路口
    }

    public float horizontalCurrentTime = 30f;  //横
    public float verticalCurrentTime = 20f;    //竖

    public float OneWayCurrentTime = 20f; //1
    public float TwoWayCurrentTime = 15f; //2
    public float ThreeWayCurrentTime = 25f;//3

    /// <summary>
    /// Indexed directly, so CrossWay needs at least four elements and ThreeWay at least three.
    /// </summary>
    public TrafficLight[] trafficLights;

    /// <summary>
    /// Seconds since the current cycle began, advanced every frame in Update.
    /// </summary>
    private float time;

    void Update() {
        time += Time.deltaTime;
        switch (trafficLightType) {
            case TrafficLightType.CrossWay:
                setCrossWay();
                break;
            case TrafficLightType.ThreeWay:
                setThreeWay();
                break;
            default:
                Debug.Log("TrafficLightType error TrafficLightsControl");
                break;
        }
    }
    /// <summary>
    /// 4个灯 十字路口 
    /// </summary>
    void setCrossWay() {
        // With the defaults 30 and 20, lights 0 and 2 are open while time is below 30, lights 1
        // and 3 from 30 until 50, and the frame reaching 50 resets.
        if (time < horizontalCurrentTime) {

            setTrafficLight(trafficLights[0], RoadCurrentState.ON);
            setTrafficLight(trafficLights[1], RoadCurrentState.OFF);
            setTrafficLight(trafficLights[2], RoadCurrentState.ON);
            setTrafficLight(trafficLights[3], RoadCurrentState.OFF);

        } else if (time < horizontalCurrentTime + verticalCurrentTime) {

            setTrafficLight(trafficLights[0], RoadCurrentState.OFF);
            setTrafficLight(trafficLights[1], RoadCurrentState.ON);
            setTrafficLight(trafficLights[2], RoadCurrentState.OFF);
            setTrafficLight(trafficLights[3], RoadCurrentState.ON);
        }else {
            // No light changes on the reset frame, and any time beyond the cycle length is dropped
            // rather than carried over.
            time = 0;
        }
    }

    /// <summary>
    /// 3个灯 T字路口
    /// </summary>
    void setThreeWay() {
        // Defaults 20, 15 and 25 make the phases end at 20, 35 and 60 seconds.
        if (time < OneWayCurrentTime) {

            setTrafficLight(trafficLights[0], RoadCurrentState.ON);
            setTrafficLight(trafficLights[1], RoadCurrentState.OFF);
            setTrafficLight(trafficLights[2], RoadCurrentState.OFF);

        } else if (time < OneWayCurrentTime + TwoWayCurrentTime) {

            setTrafficLight(trafficLights[0], RoadCurrentState.OFF);
            setTrafficLight(trafficLights[1], RoadCurrentState.ON);
            setTrafficLight(trafficLights[2], RoadCurrentState.OFF);

        } else if (time < OneWayCurrentTime + TwoWayCurrentTime + ThreeWayCurrentTime) {

            setTrafficLight(trafficLights[0], RoadCurrentState.OFF);
            setTrafficLight(trafficLights[1], RoadCurrentState.OFF);
            setTrafficLight(trafficLights[2], RoadCurrentState.ON);
        }
        else {
            time = 0;
        }
    }

    /// <summary>
    /// 确认并改变路口状态
    /// </summary>
    /// <param name="trafficLight"></param>
    /// <param name="roadCurrentState"></param>
    void setTrafficLight(TrafficLight trafficLight, RoadCurrentState roadCurrentState) {
        // Skipping unchanged states keeps OpenRoad from running every frame, so its light toggles
        // and OnOpenRoad happen once per phase.
        if (trafficLight.roadCurrentState == roadCurrentState) {
            return;
        }

        if (roadCurrentState == RoadCurrentState.OFF) { // 关
            trafficLight.CloseRoad();
        }else { // 开
            trafficLight.OpenRoad();
        }
    }
}
