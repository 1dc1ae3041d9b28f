using UnityEngine;

/// <summary>
/// Puts the wheels chosen in the customizer on this car, on every player's copy of it.
/// </summary>
public class CarWheels_Game : Photon.MonoBehaviour {

	// Sent by RCC_CustomizerExample.ExitCustomizationMode with the saved wheel index.
	[PunRPC]
	void ChangeWheelsRPC(int index)
	{
		RCC_Customization.ChangeWheels(GetComponent<RCC_CarControllerV3>(),
		                               RCC_ChangableWheels.Instance.wheels[index].wheel);
	}
}
