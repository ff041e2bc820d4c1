/*
 * Builds a car with the components CarSetUp works with, saves its tuning to a file in the system
 * temp folder, overwrites the tuned values, and checks that loading the saved grade brings back
 * both the top speed and the forward grip.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class CarSetUpTests
{
    [Fact]
    public void SavedTuningLoadsBackIntoTheCar()
    {
        TestEnv.Fresh();
        CarSetUp.filePath = Path.GetTempPath();
        CarSetUp setUp = null;
        EngineHost.BuildPrefab(() =>
        {
            GameObject car = new GameObject("TestCar");
            car.AddComponent<Rigidbody>();
            car.AddComponent<CarControl>();
            car.AddComponent<CarExtremeInputUI>();
            car.AddComponent<CarSetting>();
            car.AddComponent<CarVisualShow>();
            setUp = car.AddComponent<CarSetUp>();
            return car;
        });
        setUp.InitAwake();
        CarControl control = setUp.GetComponent<CarControl>();
        control.MaxSpeed = 123f;
        control.forwardWheelFriction.grip = 1.25f;
        setUp.SaveData();

        control.MaxSpeed = 1f;
        // A new CarFrictionCurve replaces the whole curve object, so the grip check shows that
        // loading wrote the value back; the old object cannot have kept it.
        control.forwardWheelFriction = new CarFrictionCurve();
        setUp.LoadData(setUp.carSyetemGrade);
        Assert.Equal(123f, control.MaxSpeed);
        Assert.Equal(1.25f, control.forwardWheelFriction.grip);
    }
}
