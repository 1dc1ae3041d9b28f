using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Exapmle of customizing script.
/// Each function have onscreen ui button.
/// </summary>
public class RCC_CustomizerExample : Photon.MonoBehaviour
{
    [Header("Current Car")]
    public RCC_CarControllerV3 car;         //  Current Vehicle.
    /// <summary>
    /// Its integer value indexes RCC_ChangableWheels.Instance.wheels, so its range must stay within
    /// that list.
    /// </summary>
    public Slider wheelsSlider;             //  Changing Wheels.
    private int wheelsSliderValuePrefs;
    /// <summary>
    /// Compared only against "MultiPlayer" and "SinglePlayer"; any other value makes
    /// ExitCustomizationMode apply nothing.
    /// </summary>
    string single_Multi_Pref;
    // Changing Rims
    [Header("UI Menus")]
    public GameObject wheelsMenu;           //  Wheels Menu.
    public GameObject configurationMenu;    //  Configurations Menu.

    [Header("UI Dropdown Menus")]
    public Dropdown engineSoundDropdown;
    public Dropdown drivetrainMode;

    [Header("UI Toggles")]
    public Toggle transmission;             //  Transmission Configuration.


    private void Start()
    {
        // This runs before the car lookup below, so the transmission toggle is synced only when
        // car is set in the inspector.
        CheckUIs();

        //	If there's no current vehicle, find player vehicle using Main Camera.
        if (!car)
            if (FindObjectOfType<RCC_Camera>())
                if (FindObjectOfType<RCC_Camera>().playerCar)
                    car = FindObjectOfType<RCC_Camera>().playerCar.GetComponent<RCC_CarControllerV3>();

        //setting the vehicle's EngineSound from player prefs
        Invoke("SetEngineSound", 1);

        //setting the vehicle's DriveTrainMode from player prefs
        Invoke("GetDriveTrainMode", 1);
    }

    private void DisableAllEngineSounds()
    {
        // The car needs a child named "Engine Sounds"; only its direct children are switched off.
        foreach (Transform t in car.transform.Find("Engine Sounds"))
        {
            t.gameObject.SetActive(false);
        }
    }

    void SetEngineSound()
    {

        if (engineSoundDropdown)
        {
            // The listener is attached before the saved value is assigned, so a stored index that
            // differs from the current one applies and re-saves the sound.
            engineSoundDropdown.onValueChanged.AddListener((int a) => { SetEngineSoundByDropdown(engineSoundDropdown); });
        }

        if (engineSoundDropdown)
        {
            engineSoundDropdown.value = PlayerPrefs.GetInt("EngineSoundsPref", 0);
        }
    }

    public void SetEngineSoundByDropdown(Dropdown engineSoundDropdown)
    {
        // Each case switches every sound off first so exactly one stays active. Values outside 0–6
        // change nothing and are not saved. The indices must match the dropdown's option order and
        // RCC_EngineSoundsConfig.
        switch (engineSoundDropdown.value)
        {
            case 0:
                DisableAllEngineSounds();
                car.transform.Find("Engine Sounds/00 i6_german_1").gameObject.SetActive(true);
                PlayerPrefs.SetInt("EngineSoundsPref", engineSoundDropdown.value);
                break;

            case 1:
                DisableAllEngineSounds();
                car.transform.Find("Engine Sounds/01 V8_american_classic").gameObject.SetActive(true);
                PlayerPrefs.SetInt("EngineSoundsPref", engineSoundDropdown.value);
                break;

            case 2:
                DisableAllEngineSounds();
                car.transform.Find("Engine Sounds/02 v12_italian").gameObject.SetActive(true);
                PlayerPrefs.SetInt("EngineSoundsPref", engineSoundDropdown.value);
                break;

            case 3:
                DisableAllEngineSounds();
                car.transform.Find("Engine Sounds/03 v12_british").gameObject.SetActive(true);
                PlayerPrefs.SetInt("EngineSoundsPref", engineSoundDropdown.value);
                break;

            case 4:
                DisableAllEngineSounds();
                car.transform.Find("Engine Sounds/04 i4_german").gameObject.SetActive(true);
                PlayerPrefs.SetInt("EngineSoundsPref", engineSoundDropdown.value);
                break;

            case 5:
                DisableAllEngineSounds();
                car.transform.Find("Engine Sounds/05 i6_german_2").gameObject.SetActive(true);
                PlayerPrefs.SetInt("EngineSoundsPref", engineSoundDropdown.value);
                break;

            case 6:
                DisableAllEngineSounds();
                car.transform.Find("Engine Sounds/06 rotary_x8").gameObject.SetActive(true);
                PlayerPrefs.SetInt("EngineSoundsPref", engineSoundDropdown.value);
                break;
        }
    }

    //setting the vehicle's DriveTrainMode from player prefs
    void GetDriveTrainMode()
    {
        if (drivetrainMode)
        {
            // Default 2 maps to AWD in SetDriveTrainModeByDropdown.
            drivetrainMode.value = PlayerPrefs.GetInt("DriveTrainPref", 2);
        }
    }


    public void SetDriveTrainModeByDropdown(Dropdown drivetrainMode)
    {
        // 0 is FWD, 1 is RWD and 2 is AWD; RCC_DriveTrainModeConfig reads the same mapping back
        // when a car loads.
        switch (drivetrainMode.value)
        {
            case 0:
                // Sets the vehicle drivetrain mode in current vehicle.
                RCC_Customization.SetDrivetrainMode(car, RCC_CarControllerV3.WheelType.FWD); //SetDrivetrainMode
                PlayerPrefs.SetInt("DriveTrainPref", drivetrainMode.value);
                break;

            case 1:
                // Sets the vehicle drivetrain mode in current vehicle.
                RCC_Customization.SetDrivetrainMode(car, RCC_CarControllerV3.WheelType.RWD); //SetDrivetrainMode
                PlayerPrefs.SetInt("DriveTrainPref", drivetrainMode.value);
                break;

            case 2:
                // Sets the vehicle drivetrain mode in current vehicle.
                RCC_Customization.SetDrivetrainMode(car, RCC_CarControllerV3.WheelType.AWD); //SetDrivetrainMode
                PlayerPrefs.SetInt("DriveTrainPref", drivetrainMode.value);
                break;
        }
    }

    /// <summary>
    /// Checks the UI with current values.
    /// </summary>
    public void CheckUIs()
    {
        // If no any reference for vehicle, return.
        if (!car)
            return;

        // Setting UI accroding to vehicle.
        transmission.isOn = RCC_Settings.Instance.useAutomaticGear;

    }

    /// <summary>
    /// Opens the UI Menu.
    /// </summary>
    /// <param name="activeMenu"></param>
    public void OpenMenu(GameObject activeMenu)
    {
        // Clicking the button of an open menu closes it; otherwise both menus are closed first so
        // only one is open at a time.
        if (activeMenu.activeInHierarchy)
        {
            activeMenu.SetActive(false);
        }
        else
        {
            wheelsMenu.SetActive(false);
            configurationMenu.SetActive(false);

            activeMenu.SetActive(true);

            if (PlayerPrefs.HasKey("WheelsSliderValuePrefs"))
            {
                wheelsSliderValuePrefs = PlayerPrefs.GetInt("WheelsSliderValuePrefs");
                wheelsSlider.value = wheelsSliderValuePrefs;
            }
        }
    }

    /// <summary>
    /// Changes the rim by slider value.
    /// </summary>
    /// <param name="slider"></param>
    public void ChangeWheelsBySlider(Slider slider)
    {
        // Changes the Wheels mesh of current vehicle.
        RCC_Customization.ChangeWheels(car, RCC_ChangableWheels.Instance.wheels[(int)slider.value].wheel);

        // Saved as a truncated index; OpenMenu and ExitCustomizationMode read it back.
        PlayerPrefs.SetInt("WheelsSliderValuePrefs", (int)slider.value);
    }

    /// <summary>
    /// Closing all menus.
    /// </summary>
    public void CloseAllMenus()
    {
        wheelsMenu.SetActive(false);
        configurationMenu.SetActive(false);
    }

    /// <summary>
    /// Enables or disables customization mode. This freezes the vehicle to change everything.
    /// </summary>
    /// <param name="state"></param>
    public void SetCustomizationMode(bool state)
    {
        // Sets the mode.
        RCC_Customization.SetCustomizationMode(car, state);
    }

    public void ExitCustomizationMode()
    {
        // Does nothing until a wheel has been chosen at least once.
        if (PlayerPrefs.HasKey("WheelsSliderValuePrefs"))
        {
            wheelsSliderValuePrefs = PlayerPrefs.GetInt("WheelsSliderValuePrefs");
            single_Multi_Pref = PlayerPrefs.GetString("single_Multi_Pref", "MultiPlayer");
            PhotonView _PV = car.gameObject.GetComponent<PhotonView>();

            // Only the owning client sends the RPC, and AllBuffered makes players who join later
            // receive it too. A non-owner in multiplayer applies nothing.
            if (single_Multi_Pref == "MultiPlayer" && _PV.isMine)
            {
                _PV.RPC("ChangeWheelsRPC", PhotonTargets.AllBuffered, wheelsSliderValuePrefs);
            }
            else if (single_Multi_Pref == "SinglePlayer")
            {
                // Offline there is no RPC, so the wheel is applied locally.
                RCC_Customization.ChangeWheels(car, RCC_ChangableWheels.Instance.wheels[wheelsSliderValuePrefs].wheel);
            }
        }
    }

    /// <summary>
    /// Sets the transmission mode, automatic or manual.
    /// </summary>
    /// <param name="toggle"></param>
    public void SetTransmission(Toggle toggle)
    {
        // If toggles is on, sets transmission as automatic.
        RCC_Customization.SetTransmission(toggle.isOn);
    }
}
