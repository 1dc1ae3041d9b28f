/*
 * Shows the saved car and map choices as text on two NGUI labels and lets the player change the
 * map. Awake reads the car index that the game-side selection script writes, along with the map
 * index. It then turns each index into label text through an if/else chain. The Select_Map methods
 * update the label and the stored map value together, so what is shown matches what Awake would
 * show on the next load.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class NGUI_Methods_Lobby : MonoBehaviour
{
	/// <summary>
	/// Written in Awake, so it must be assigned before this object wakes.
	/// </summary>
	public UILabel carNameLabel;
	/// <summary>
	/// Written both in Awake and by every Select_Map method.
	/// </summary>
	public UILabel mapNameLabel;
	int selectedCarPref;
	int selectedMapPref;


	/// <summary>
	/// Runs before any button handler, so the labels already show the saved choices when the screen
	/// appears.
	/// </summary>
	void Awake ()
	{
		//main car
		selectedCarPref = PlayerPrefs.GetInt ("selectedCarPref", 0);

		//map
		selectedMapPref = PlayerPrefs.GetInt ("selectedMapPref", 1);

		//car name
		if (selectedCarPref == 0) {
			// The stored value is a position, not the number in the name. A stored 0 shows "Car
			// 57", and a stored 7 shows "Car 10". Any index outside 0 to 35 matches no branch and
			// leaves the label text unchanged.
			carNameLabel.text = "Car 57";
		} else if (selectedCarPref == 1) {
			carNameLabel.text = "Car 1";
		} else if (selectedCarPref == 2) {
			carNameLabel.text = "Car 3";
		} else if (selectedCarPref == 3) {
			carNameLabel.text = "Car 4";
		} else if (selectedCarPref == 4) {
			carNameLabel.text = "Car 5";
		} else if (selectedCarPref == 5) {
			carNameLabel.text = "Car 6";
		} else if (selectedCarPref == 6) {
			carNameLabel.text = "Car 8";
		} else if (selectedCarPref == 7) {
			carNameLabel.text = "Car 10";
		} else if (selectedCarPref == 8) {
			carNameLabel.text = "Car 11";
		} else if (selectedCarPref == 9) {
			carNameLabel.text = "Car 13";
		} else if (selectedCarPref == 10) {
			carNameLabel.text = "Car 17";
		} else if (selectedCarPref == 11) {
			carNameLabel.text = "Car 21";
		} else if (selectedCarPref == 12) {
			carNameLabel.text = "Car 22";
		} else if (selectedCarPref == 13) {
			carNameLabel.text = "Car 23";
		} else if (selectedCarPref == 14) {
			carNameLabel.text = "Car 26";
		} else if (selectedCarPref == 15) {
			carNameLabel.text = "Car 27";
		} else if (selectedCarPref == 16) {
			carNameLabel.text = "Car 29";
		} else if (selectedCarPref == 17) {
			carNameLabel.text = "Car 35";
		} else if (selectedCarPref == 18) {
			carNameLabel.text = "Car 38";
		} else if (selectedCarPref == 19) {
			carNameLabel.text = "Car 40";
		} else if (selectedCarPref == 20) {
			carNameLabel.text = "Car 42";
		} else if (selectedCarPref == 21) {
			carNameLabel.text = "Car 43";
		} else if (selectedCarPref == 22) {
			carNameLabel.text = "Car 45";
		} else if (selectedCarPref == 23) {
			carNameLabel.text = "Car 48";
		} else if (selectedCarPref == 24) {
			carNameLabel.text = "Car 50";
		} else if (selectedCarPref == 25) {
			carNameLabel.text = "Car 53";
		} else if (selectedCarPref == 26) {
			carNameLabel.text = "Car 60";
		} else if (selectedCarPref == 27) {
			carNameLabel.text = "Car 86";
		} else if (selectedCarPref == 28) {
			carNameLabel.text = "Car 18";
		} else if (selectedCarPref == 29) {
			carNameLabel.text = "Car 30";
		} else if (selectedCarPref == 30) {
			carNameLabel.text = "Car 49";
		} else if (selectedCarPref == 31) {
			carNameLabel.text = "Car 52";
		} else if (selectedCarPref == 32) {
			carNameLabel.text = "Car 59";
		} else if (selectedCarPref == 33) {
			carNameLabel.text = "Police Car 1";
		} else if (selectedCarPref == 34) {
			carNameLabel.text = "Police Car 2";
		} else if (selectedCarPref == 35) {
			carNameLabel.text = "Police Car 3";
		}

		//map label
		if (selectedMapPref == 1) {
			// The map default is 1 rather than 0, so a first run shows "Map 1". Stored values
			// other than 1 to 3 leave the label untouched.
			mapNameLabel.text = "Map 1";
		} else if (selectedMapPref == 2) {
			mapNameLabel.text = "Map 2";
		} else if (selectedMapPref == 3) {
			mapNameLabel.text = "Map 3";
		}
	}

	/// <summary>
	/// Loads the scene by name, so a scene called CarShowroom must be in the build.
	/// </summary>
	public void LoadLevelCarShowroom ()
	{
		SceneManager.LoadScene ("CarShowroom");
	}

	/// <summary>
	/// Sets the label and the saved value to the same map number, keeping the two in step without
	/// waiting for a reload.
	/// </summary>
	public void Select_Map1 ()
	{
		mapNameLabel.text = "Map 1";
		PlayerPrefs.SetInt ("selectedMapPref", 1);
	}

	public void Select_Map2 ()
	{
		mapNameLabel.text = "Map 2";
		PlayerPrefs.SetInt ("selectedMapPref", 2);
	}

	public void Select_Map3 ()
	{
		mapNameLabel.text = "Map 3";
		PlayerPrefs.SetInt ("selectedMapPref", 3);
	}
}
