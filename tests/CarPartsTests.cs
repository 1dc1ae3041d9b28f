/*
 * Checks three pieces of car setup: the drivetrain and engine-sound prefs that are read when the
 * player car spawns, the FOV component that pushes its value into the cinematic camera each frame,
 * and the bounds centre that leaves trail and particle renderers out. The first test goes through
 * the race scene and PlayerPrefs. The other two build bare objects and drive frames by hand.
 */
using UnityEngine;
using Xunit;

public class CarPartsTests : EngineTest
{
    /// <summary>
    /// In each row, -1 leaves that pref unset. A null sound means every engine sound is expected to
    /// stay active, as with sound pref 7.
    /// </summary>
    [Theory]
    [InlineData(-1, -1, RCC_CarControllerV3.WheelType.AWD, "00 i6_german_1")]
    [InlineData(0, 4, RCC_CarControllerV3.WheelType.FWD, "04 i4_german")]
    [InlineData(1, 6, RCC_CarControllerV3.WheelType.RWD, "06 rotary_x8")]
    [InlineData(3, 7, RCC_CarControllerV3.WheelType.FWD, null)]
    public void CarStartsWithTheSavedDrivetrainAndEngineSound(int drivetrainPref, int soundPref, RCC_CarControllerV3.WheelType drivetrain, string sound)
    {
        // With no prefs set, the first row shows the defaults: AWD with only "00 i6_german_1"
        // active.
        if (drivetrainPref != -1)
            PlayerPrefs.SetInt("DriveTrainPref", drivetrainPref);
        if (soundPref != -1)
            PlayerPrefs.SetInt("EngineSoundsPref", soundPref);

        Race("SinglePlayer");
        RaceScene.RunFor(0.1f);

        RCC_CarControllerV3 car = PlayerCar().GetComponent<RCC_CarControllerV3>();
        Assert.Equal(drivetrain, car.drivetrain);
        // Each engine sound child must be active exactly when it is the expected one. When the
        // expectation is null, the comparison is true for every name.
        foreach (string name in RaceScene.engineSounds)
            Assert.Equal(sound == null || name == sound, car.transform.Find("Engine Sounds/" + name).gameObject.activeSelf);
    }

    [Fact]
    public void CinematicCameraTakesTheFieldOfViewEveryFrame()
    {
        GameObject camera = new GameObject("RCC Cinematic Camera");
        RCC_CinematicCamera cinematic = camera.AddComponent<RCC_CinematicCamera>();
        GameObject pivot = new GameObject("Pivot");
        // The pivot stays inactive until it is parented, so the FOV component first runs while it
        // already sits under the camera.
        pivot.SetActive(false);
        pivot.transform.parent = camera.transform;
        RCC_FOVForCinematicCamera fov = pivot.AddComponent<RCC_FOVForCinematicCamera>();
        pivot.SetActive(true);

        EngineHost.RunFrame(RaceScene.FrameTime);
        Assert.Equal(30f, cinematic.targetFOV);

        // A target set on the camera itself (60) is overwritten on the next frame by the FOV
        // component's value (45).
        cinematic.targetFOV = 60f;
        fov.FOV = 45f;
        EngineHost.RunFrame(RaceScene.FrameTime);
        Assert.Equal(45f, cinematic.targetFOV);
    }

    static GameObject WithRenderer<T>(string name, Transform parent, Vector3 center) where T : Renderer, new()
    {
        GameObject part = new GameObject(name);
        part.transform.parent = parent;
        // Every test part gets a 2 by 2 by 2 box around the given centre.
        part.AddComponent<T>().bounds = new Bounds(center, new Vector3(2f, 2f, 2f));
        return part;
    }

    [Fact]
    public void BoundsCentreSkipsTrailAndParticleRenderers()
    {
        GameObject car = new GameObject("Car");
        // A car with no renderers gives the zero vector.
        Assert.Equal(Vector3.zero, RCC_GetBounds.GetBoundsCenter(car.transform));

        WithRenderer<TrailRenderer>("Trail", car.transform, new Vector3(100f, 0f, 0f));
        WithRenderer<Renderer>("Body", car.transform, new Vector3(4f, 1f, 0f));
        WithRenderer<ParticleSystemRenderer>("Smoke", car.transform, new Vector3(0f, 100f, 0f));
        WithRenderer<Renderer>("Spoiler", car.transform, new Vector3(8f, 1f, 2f));

        // Only Body and Spoiler count. x spans 3 to 9, giving 6; y spans 0 to 2, giving 1; z spans
        // -1 to 3, giving 1. Counting the trail at x 100 or the smoke at y 100 would pull the
        // centre far off.
        Assert.Equal(new Vector3(6f, 1f, 1f), RCC_GetBounds.GetBoundsCenter(car.transform));
    }
}
