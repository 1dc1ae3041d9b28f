/*
 * Paints the car in play with the color saved by the garage screen and, in multiplayer, shares it
 * with the other players through Photon. OnEnable reads the three stored channels, defaulting to
 * the material's own color. ManageCarColor applies them at once and again 0.1 seconds later. For
 * the local player's own car it also calls ChangeCarColor, which paints the body and then forwards
 * itself as an RPC.
 */
using UnityEngine;
using UnityEngine.UI;

public class CarColor_Car_46_Game : Photon.MonoBehaviour {

	public GameObject Car_46Body;

	float redColorCar_46Prefs;
	float greenColorCar_46Prefs;
	float blueColorCar_46Prefs;

	string single_Multi_Pref;

	Renderer bodyRenderer;
	Color bodyColor;


	void OnEnable ()
	{	
 
		

		bodyRenderer = Car_46Body.GetComponent <Renderer> (); 
		bodyColor = Car_46Body.GetComponent <Renderer> ().material.color; 


		redColorCar_46Prefs =  PlayerPrefs.GetFloat ("redColorCar_46", bodyColor.r);
		greenColorCar_46Prefs = PlayerPrefs.GetFloat ("greenColorCar_46", bodyColor.g);
		blueColorCar_46Prefs = PlayerPrefs.GetFloat ("blueColorCar_46", bodyColor.b);




	

		ManageCarColor();
		// Invoke finds the method by name, so renaming ManageCarColor silently drops this second
		// pass.
		Invoke("ManageCarColor", 0.1f);

		
	}
 	
	//Manage the car color depening on single or multiPlayer
	void ManageCarColor()
	{
  		// A mode string that is neither value leaves the material untouched. This includes an
  		// unset key, which reads as empty.
  		single_Multi_Pref =PlayerPrefs.GetString("single_Multi_Pref");

		PhotonView PV = PhotonView.Get(this);

		//MultiPlayer
		if(single_Multi_Pref == "MultiPlayer" && PV.isMine)
		{
			bodyRenderer.material.color = new Color (redColorCar_46Prefs,
                                                     greenColorCar_46Prefs,
                                                     blueColorCar_46Prefs);

			ChangeCarColor(new Vector3(redColorCar_46Prefs,greenColorCar_46Prefs,blueColorCar_46Prefs));
		}

		//SinglePlayer
		else if(single_Multi_Pref == "SinglePlayer")
		{
			bodyRenderer.material.color =new Color (redColorCar_46Prefs,
                                                     greenColorCar_46Prefs,
                                                     blueColorCar_46Prefs);
		}
	}


	[PunRPC]
	void ChangeCarColor(Vector3 color)
	{
		// Skips painting while OnEnable has not yet cached the renderer.
		if (bodyRenderer != null) {

			bodyRenderer.material.color =new Color(color.x,color.y,color.z);
		}

		PhotonView photonView = PhotonView.Get(this);


		if (photonView.isMine) {
			// Only the owner forwards the call. OthersBuffered also reaches clients that join
			// later, and on their copies isMine is false, so the call does not bounce back.
			photonView.RPC ("ChangeCarColor", PhotonTargets.OthersBuffered, color);
		}

	}
}	
