// The player's cars (ResourcesManage.path_PerfabPlayerCars, index = carID - 1): one build for the
// eight, a rigidbody on the PlayerCar layer with its four wheels (CarWheel + WheelCollider on the
// same object), the anti-roll bars on their axles, the friction curves, and the car's parts.
using UnityEngine;

public static partial class SceneTable
{
    static void RegisterPlayerCars()
    {
        foreach (string path in ResourcesManage.path_PerfabPlayerCars)
            Build.Prefab(path, PlayerCar);
    }

    static void PlayerCar(GameObject car)
    {
        car.layer = LayerManage.PlayerCar;
        Build.Add<Rigidbody>(car).mass = 1200f;
        Build.Add<BoxCollider>(car).size = new Vector3(2f, 1.5f, 4.5f);

        CarControl control = Build.Add<CarControl>(car);
        control.carWheelFL = Wheel(car.transform, "carWheelFL", -0.8f, 1.4f);
        control.carWheelFR = Wheel(car.transform, "carWheelFR", 0.8f, 1.4f);
        control.carWheelBL = Wheel(car.transform, "carWheelBL", -0.8f, -1.4f);
        control.carWheelBR = Wheel(car.transform, "carWheelBR", 0.8f, -1.4f);
        control.frontAntiRollBar = AntiRollBar(car.transform, "frontAntiRollBar", control.carWheelFL, control.carWheelFR);
        control.backAntiRollBar = AntiRollBar(car.transform, "backAntiRollBar", control.carWheelBL, control.carWheelBR);
        control.forwardWheelFriction = new CarFrictionCurve { grip = 1f, gripRange = 2f, drift = 0.8f, driftSlope = 0.1f };
        control.sideswayWheelFriction = new CarFrictionCurve { grip = 1f, gripRange = 2f, drift = 0.8f, driftSlope = 0.1f };
        control.brakeForceFactor = 0.5f; // only the top brake grade locks the wheels past their grip

        Build.Add<CarExtremeInputUI>(car);
        Build.Add<CarSetting>(car).IsReadUpgradeData = true;
        CarDamage damage = Build.Add<CarDamage>(car);
        // A tow in the Trial puts the car at the checkpoint, which stands on the road.
        Build.Add<CarTrigger>(car).offset = 1.5f;
        Build.Add<CarGearDetect>(car);
        Build.Add<CarAudio>(car);

        // The visual wheels turn inside their parents, which sit at the colliders.
        CarVisualShow visual = Build.Add<CarVisualShow>(car);
        visual.wheel_Parent_FL = VisualWheel(car.transform, "wheel_Parent_FL", control.carWheelFL, out visual.wheelFL);
        visual.wheel_Parent_FR = VisualWheel(car.transform, "wheel_Parent_FR", control.carWheelFR, out visual.wheelFR);
        visual.wheel_Parent_BL = VisualWheel(car.transform, "wheel_Parent_BL", control.carWheelBL, out visual.wheelBL);
        visual.wheel_Parent_BR = VisualWheel(car.transform, "wheel_Parent_BR", control.carWheelBR, out visual.wheelBR);

        // Camera mounts; the look-around orbits the look position.
        CarCamera carCamera = Build.Add<CarCamera>(car);
        carCamera.cameraLookPosition = Build.Obj("cameraLookPosition", car.transform).transform;
        carCamera.cameraLookPosition.localPosition = new Vector3(0f, 1f, 0f);
        carCamera.cameraLockSelfAround = Build.Obj("cameraLockSelfAround", car.transform).transform;
        Build.Add<CarCameraAround>(carCamera.cameraLockSelfAround.gameObject).target = carCamera.cameraLookPosition;

        Build.Obj("CarLights", car.transform).AddComponent<CarLights>();
        // The body is a plain box of vertices (the art is missing) that a crash dents; the
        // interior shows only in the inside view.
        CarChassis chassis = Build.Obj("CarChassis", car.transform).AddComponent<CarChassis>();
        chassis.interiorCar = Build.Obj("interiorCar", chassis.transform, false).transform;
        MeshFilter body = Build.Child<MeshFilter>(chassis.transform, "exteriorCar");
        chassis.exteriorCar = body.transform;
        body.mesh.vertices = new[] {
            new Vector3(-1f, -0.75f, -2.25f), new Vector3(1f, -0.75f, -2.25f), new Vector3(-1f, 0.75f, -2.25f), new Vector3(1f, 0.75f, -2.25f),
            new Vector3(-1f, -0.75f, 2.25f), new Vector3(1f, -0.75f, 2.25f), new Vector3(-1f, 0.75f, 2.25f), new Vector3(1f, 0.75f, 2.25f),
        };
        damage.DeformMeshes = new[] { body };
        Build.Obj("CarChassisTigger", car.transform).AddComponent<CarChassisTigger>();
        Build.Obj("CarExhaust", car.transform).AddComponent<CarExhaust>();
        Build.Obj("CarTail", car.transform).AddComponent<CarTail>();
        GameObject inside = Build.Obj("CarInsideAdapter", Build.Obj("CarInside", car.transform).transform);
        inside.AddComponent<ConfigurableJoint>();
        inside.AddComponent<KeepOrigin>();
        inside.AddComponent<CarInsideAdapter>();
    }

    static CarWheel Wheel(Transform car, string name, float x, float z)
    {
        GameObject go = Build.Obj(name, car);
        go.transform.localPosition = new Vector3(x, -0.15f, z);
        go.AddComponent<WheelCollider>().radius = 0.35f;
        return go.AddComponent<CarWheel>();
    }

    static CarAntiRollBar AntiRollBar(Transform car, string name, CarWheel left, CarWheel right)
    {
        CarAntiRollBar bar = Build.Obj(name, car).AddComponent<CarAntiRollBar>();
        bar.carWheelL = left;
        bar.carWheelR = right;
        return bar;
    }

    static Transform VisualWheel(Transform car, string name, CarWheel at, out Transform wheel)
    {
        Transform parent = Build.Obj(name, car).transform;
        parent.localPosition = at.transform.localPosition;
        wheel = Build.Obj("wheel", parent).transform;
        return parent;
    }
}
