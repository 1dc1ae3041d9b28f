/*
 * Applies the drivetrain saved under the "DriveTrainPref" key to the car controller on the same
 * GameObject when the object starts.
 */
using UnityEngine;

public class RCC_DriveTrainModeConfig : MonoBehaviour
{
    
    // Use this for initialization
    void Start()
    {
        int drivetrainModePref = PlayerPrefs.GetInt("DriveTrainPref", 2);
        SetDriveTrainModeFromPrefs(drivetrainModePref);
    }

    void SetDriveTrainModeFromPrefs(int drivetrainModePref)
    {
        // The argument is replaced by a fresh read of the same key, so the value passed in has no
        // effect.
        drivetrainModePref = PlayerPrefs.GetInt("DriveTrainPref", 2);
        RCC_CarControllerV3 thisCarController = this.gameObject.GetComponent<RCC_CarControllerV3>();
        
        // 0 selects FWD, 1 RWD and 2 AWD, which is also the default when the key is absent; any
        // other stored value leaves the drivetrain as it is.
        switch (drivetrainModePref)
        {

            case 0:     
                RCC_Customization.SetDrivetrainMode(thisCarController, RCC_CarControllerV3.WheelType.FWD);
                break;

            case 1:             
                RCC_Customization.SetDrivetrainMode(thisCarController, RCC_CarControllerV3.WheelType.RWD);
                break;

            case 2:
                RCC_Customization.SetDrivetrainMode(thisCarController, RCC_CarControllerV3.WheelType.AWD);
                break;
        }
    }
}
