// Stand-in for the car physics kit (Realistic Car Controller), written from how src/ calls it: a
// car keeps its drivetrain, wheel model and whether it is frozen; no physics.
using UnityEngine;

public class RCC_CarControllerV3 : MonoBehaviour
{
    public enum WheelType
    {
        FWD,
        RWD,
        AWD
    }

    public bool canControl;
    public bool externalController;
    public WheelType drivetrain;
    public GameObject wheelModel;
    public bool frozen;
}

public class RCC_Camera : MonoBehaviour
{
    public GameObject playerCar;

    public void SetPlayerCar(GameObject player)
    {
        playerCar = player;
    }
}

public class RCC_CinematicCamera : MonoBehaviour
{
    public float targetFOV;
}

public class RCC_Settings
{
    public enum BehaviorType
    {
        Racing,
        Drift,
        SemiArcade
    }

    public static RCC_Settings Instance { get; internal set; } = new RCC_Settings();

    public BehaviorType behaviorType;
    public bool useAutomaticGear;
}

// The wheel models to choose from; the host fills it.
public class RCC_ChangableWheels
{
    public class ChangableWheels
    {
        public GameObject wheel;
    }

    public static RCC_ChangableWheels Instance { get; internal set; } = new RCC_ChangableWheels();

    public ChangableWheels[] wheels = new ChangableWheels[0];
}

public static class RCC_Customization
{
    public static void SetDrivetrainMode(RCC_CarControllerV3 car, RCC_CarControllerV3.WheelType mode)
    {
        car.drivetrain = mode;
    }

    public static void ChangeWheels(RCC_CarControllerV3 car, GameObject wheel)
    {
        car.wheelModel = wheel;
    }

    // The car is frozen while customization mode is on.
    public static void SetCustomizationMode(RCC_CarControllerV3 car, bool state)
    {
        car.frozen = state;
    }

    public static void SetTransmission(bool automatic)
    {
        RCC_Settings.Instance.useAutomaticGear = automatic;
    }
}
