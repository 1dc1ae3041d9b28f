/*
 * Checks the customizer UI against the spawned player car. The customizer receives the car,
 * mirrors and writes the transmission setting, and drives engine sound, drivetrain and wheels from
 * its controls while saving each choice to PlayerPrefs. Saved engine sound and drivetrain reach
 * the dropdowns only after about a second, so those tests run the scene past that point. Menus
 * toggle and close one another. Wheels chosen in the garage are applied when customization mode is
 * left, and online they reach every copy of the car, including ones made afterwards.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class CustomizerTests : EngineTest
{
    // The customizer's menus (closed) and controls as the race scene holds them; the drivetrain dropdown
    // calls SetDriveTrainModeByDropdown, as its inspector event does.
    static RCC_CustomizerExample Customizer()
    {
        GameObject ui = new GameObject("Customizer");
        ui.SetActive(false);
        RCC_CustomizerExample customizer = ui.AddComponent<RCC_CustomizerExample>();
        customizer.wheelsSlider = new GameObject("Wheels").AddComponent<Slider>();
        customizer.wheelsMenu = new GameObject("Wheels Menu");
        customizer.configurationMenu = new GameObject("Configuration Menu");
        customizer.wheelsMenu.SetActive(false);
        customizer.configurationMenu.SetActive(false);
        customizer.engineSoundDropdown = new GameObject("Engine Sound").AddComponent<Dropdown>();
        customizer.drivetrainMode = new GameObject("Drivetrain").AddComponent<Dropdown>();
        customizer.drivetrainMode.onValueChanged.AddListener(value => customizer.SetDriveTrainModeByDropdown(customizer.drivetrainMode));
        customizer.transmission = new GameObject("Transmission").AddComponent<Toggle>();
        ui.SetActive(true);
        return customizer;
    }

    static string[] ActiveSounds(RCC_CarControllerV3 car)
    {
        // Returns the names, in list order, of the engine sound children that are currently active
        // on the car.
        return System.Array.FindAll(RaceScene.engineSounds, sound => car.transform.Find("Engine Sounds/" + sound).gameObject.activeSelf);
    }

    static GameObject Wheel(int index)
    {
        // Returns the wheel object at that slot of the shared changeable-wheels list; the tests
        // compare the car's wheelModel against it by reference.
        return RCC_ChangableWheels.Instance.wheels[index].wheel;
    }

    [Fact]
    public void SpawnHandsTheCarToTheCustomizerAndSyncsTheTransmissionToggle()
    {
        // The setting is set before the race, so the toggle's state after spawn can only come from
        // it.
        RCC_Settings.Instance.useAutomaticGear = true;
        Race("SinglePlayer");
        RCC_CustomizerExample customizer = Customizer();
        RaceScene.RunFor(0.1f);

        Assert.Same(PlayerCar().GetComponent<RCC_CarControllerV3>(), customizer.car);
        Assert.True(customizer.transmission.isOn);

        customizer.transmission.isOn = false;
        // The toggle has no listener in this setup, so SetTransmission is called directly to write
        // the toggle back to the setting.
        customizer.SetTransmission(customizer.transmission);
        Assert.False(RCC_Settings.Instance.useAutomaticGear);
    }

    [Fact]
    public void EngineSoundDropdownKeepsOneSoundOnAndTheSavedOneComesAfterASecond()
    {
        PlayerPrefs.SetInt("EngineSoundsPref", 3);
        Race("SinglePlayer");
        RCC_CustomizerExample customizer = Customizer();
        RaceScene.RunFor(0.5f);
        // At 0.5 s the dropdown still shows 0; by 1.1 s the saved 3 has been set.
        Assert.Equal(0, customizer.engineSoundDropdown.value);
        RaceScene.RunFor(0.6f);
        Assert.Equal(3, customizer.engineSoundDropdown.value);

        customizer.engineSoundDropdown.value = 5;
        // Choosing 5 leaves exactly one sound active and saves 5.
        Assert.Equal(new[] { "05 i6_german_2" }, ActiveSounds(customizer.car));
        Assert.Equal(5, PlayerPrefs.GetInt("EngineSoundsPref"));

        // A value of 7 changes neither the active sound nor the saved pref.
        customizer.engineSoundDropdown.value = 7;
        Assert.Equal(new[] { "05 i6_german_2" }, ActiveSounds(customizer.car));
        Assert.Equal(5, PlayerPrefs.GetInt("EngineSoundsPref"));
    }

    [Fact]
    public void DrivetrainDropdownAppliesAndSavesAndTheSavedOneIsSetAfterASecond()
    {
        PlayerPrefs.SetInt("DriveTrainPref", 1);
        Race("SinglePlayer");
        RCC_CustomizerExample customizer = Customizer();
        RaceScene.RunFor(1.1f);
        // The saved drivetrain shows after 1.1 s, and the listener added in Customizer carries
        // each later change to the car.
        Assert.Equal(1, customizer.drivetrainMode.value);

        customizer.drivetrainMode.value = 0;
        // Index 0 gives FWD and index 2 gives AWD, and each is saved. Index 3 leaves both the car
        // and the pref as they were.
        Assert.Equal(RCC_CarControllerV3.WheelType.FWD, customizer.car.drivetrain);
        Assert.Equal(0, PlayerPrefs.GetInt("DriveTrainPref"));

        customizer.drivetrainMode.value = 2;
        Assert.Equal(RCC_CarControllerV3.WheelType.AWD, customizer.car.drivetrain);
        Assert.Equal(2, PlayerPrefs.GetInt("DriveTrainPref"));

        customizer.drivetrainMode.value = 3;
        Assert.Equal(RCC_CarControllerV3.WheelType.AWD, customizer.car.drivetrain);
        Assert.Equal(2, PlayerPrefs.GetInt("DriveTrainPref"));
    }

    [Fact]
    public void WheelsSliderAppliesAndSavesAndMenusOpenAndClose()
    {
        Race("SinglePlayer");
        RCC_CustomizerExample customizer = Customizer();
        RaceScene.RunFor(0.1f);

        // Opening one menu closes the other.
        customizer.OpenMenu(customizer.configurationMenu);
        customizer.OpenMenu(customizer.wheelsMenu);
        Assert.True(customizer.wheelsMenu.activeSelf);
        Assert.False(customizer.configurationMenu.activeSelf);

        customizer.wheelsSlider.value = 2f;
        // The slider has no listener here, so ChangeWheelsBySlider is called directly. It swaps
        // the car's wheel model and saves the slider value.
        customizer.ChangeWheelsBySlider(customizer.wheelsSlider);
        Assert.Same(Wheel(2), customizer.car.wheelModel);
        Assert.Equal(2, PlayerPrefs.GetInt("WheelsSliderValuePrefs"));

        // Opening the menu that is already open closes it. Reopening it restores the slider from
        // the saved value, here moving 0 back to 2.
        customizer.OpenMenu(customizer.wheelsMenu);
        Assert.False(customizer.wheelsMenu.activeSelf);
        customizer.wheelsSlider.value = 0f;
        customizer.OpenMenu(customizer.wheelsMenu);
        Assert.Equal(2f, customizer.wheelsSlider.value);

        customizer.CloseAllMenus();
        Assert.False(customizer.wheelsMenu.activeSelf);
    }

    [Fact]
    public void ExitCustomizationModeAppliesTheChosenWheelsOnlyOnceChosen()
    {
        Race("SinglePlayer");
        RCC_CustomizerExample customizer = Customizer();
        RaceScene.RunFor(0.1f);

        // Entering customization mode freezes the car.
        customizer.SetCustomizationMode(true);
        Assert.True(customizer.car.frozen);
        customizer.ExitCustomizationMode();
        // With no saved wheel choice, leaving the mode puts no wheel model on the car.
        Assert.Null(customizer.car.wheelModel);

        PlayerPrefs.SetInt("WheelsSliderValuePrefs", 1);
        customizer.ExitCustomizationMode();
        // Leaving the mode applies saved wheel 1, and SetCustomizationMode(false) unfreezes the
        // car.
        customizer.SetCustomizationMode(false);
        Assert.Same(Wheel(1), customizer.car.wheelModel);
        Assert.False(customizer.car.frozen);
    }

    [Fact]
    public void OnlineExitCustomizationModePutsTheWheelsOnEveryCopy()
    {
        Race("MultiPlayer");
        RCC_CustomizerExample customizer = Customizer();
        RaceScene.RunFor(0.1f);
        // One copy exists before the wheels change and one is made after. Both must show wheel 2
        // once the scene has run, so the change reaches existing copies and later ones.
        GameObject copy = CopyOf(customizer.car.gameObject);

        PlayerPrefs.SetInt("WheelsSliderValuePrefs", 2);
        customizer.ExitCustomizationMode();
        GameObject later = CopyOf(customizer.car.gameObject);
        RaceScene.RunFor(0.1f);

        Assert.Same(Wheel(2), customizer.car.wheelModel);
        Assert.Same(Wheel(2), copy.GetComponent<RCC_CarControllerV3>().wheelModel);
        Assert.Same(Wheel(2), later.GetComponent<RCC_CarControllerV3>().wheelModel);
    }
}
