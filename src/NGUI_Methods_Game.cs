/*
 * Keeps two saved selection indices, one for cars and one for LUTs, and replays each into its own
 * array of NGUI center-on-click items. Start loads both indices from PlayerPrefs. Each Select_
 * method stores a fixed index in its field and writes it back straight away through a shared
 * helper. The TriggerOnClick methods then call OnClick on the array entry at the stored index, so
 * a saved choice can be centered again. The car index uses the same PlayerPrefs key that the lobby
 * script reads to name the car.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class NGUI_Methods_Game : MonoBehaviour
{
	[Space(10)]
	public UICenterOnClick[] scrollViewItems;
	/// <summary>
	/// Index of the chosen car. Start reads it, the Select_Car methods set it, and it is mirrored
	/// into PlayerPrefs under the key selectedCarPref.
	/// </summary>
	int selectedCarPref;

	[Space(10)]
	public UICenterOnClick[] scrollViewItemsLUT;
	/// <summary>
	/// Index of the chosen LUT, mirrored into PlayerPrefs under the key selectedLUTPref.
	/// </summary>
	int selectedLUTPref;

	void Start ()
	{
		// GetInt without a default returns 0 when the key has never been set, so on a first run
		// both arrays point at item 0.
		selectedCarPref = PlayerPrefs.GetInt ("selectedCarPref");
		selectedLUTPref = PlayerPrefs.GetInt ("selectedLUTPref");
	}

	/// <summary>
	/// Calls OnClick on the item at the stored car index. If this runs before Start, it uses the
	/// field's initial value of 0. An index at or past the array length throws.
	/// </summary>
	public void TriggerOnClickVoid ()
	{
		scrollViewItems [selectedCarPref].OnClick ();
	}

	/// <summary>
	/// Writes the current field value under the key that Start and the lobby script read, so each
	/// Select_Car call saves at once rather than waiting for a later step.
	/// </summary>
	void SelectedCarPrefVoid ()
	{
		PlayerPrefs.SetInt ("selectedCarPref", selectedCarPref);
	}

	/// <summary>
	/// Each Select_CarN stores N and saves it. For example, Select_Car7 sets 7, and a later
	/// TriggerOnClickVoid clicks scrollViewItems[7]. None of these methods clicks an item itself.
	/// </summary>
	public void Select_Car0 ()
	{
		selectedCarPref = 0;
		SelectedCarPrefVoid ();
	}

	public void Select_Car1 ()
	{
		selectedCarPref = 1;
		SelectedCarPrefVoid ();
	}

	public void Select_Car2 ()
	{
		selectedCarPref = 2;
		SelectedCarPrefVoid ();
	}

	public void Select_Car3 ()
	{
		selectedCarPref = 3;
		SelectedCarPrefVoid ();
	}

	public void Select_Car4 ()
	{
		selectedCarPref = 4;
		SelectedCarPrefVoid ();
	}

	public void Select_Car5 ()
	{
		selectedCarPref = 5;
		SelectedCarPrefVoid ();
	}

	public void Select_Car6 ()
	{
		selectedCarPref = 6;
		SelectedCarPrefVoid ();
	}

	public void Select_Car7 ()
	{
		selectedCarPref = 7;
		SelectedCarPrefVoid ();
	}

	public void Select_Car8 ()
	{
		selectedCarPref = 8;
		SelectedCarPrefVoid ();
	}

	public void Select_Car9 ()
	{
		selectedCarPref = 9;
		SelectedCarPrefVoid ();
	}

	public void Select_Car10 ()
	{
		selectedCarPref = 10;
		SelectedCarPrefVoid ();
	}

	public void Select_Car11 ()
	{
		selectedCarPref = 11;
		SelectedCarPrefVoid ();
	}

	public void Select_Car12 ()
	{
		selectedCarPref = 12;
		SelectedCarPrefVoid ();
	}

	public void Select_Car13 ()
	{
		selectedCarPref = 13;
		SelectedCarPrefVoid ();
	}

	public void Select_Car14 ()
	{
		selectedCarPref = 14;
		SelectedCarPrefVoid ();
	}

	public void Select_Car15 ()
	{
		selectedCarPref = 15;
		SelectedCarPrefVoid ();
	}

	public void Select_Car16 ()
	{
		selectedCarPref = 16;
		SelectedCarPrefVoid ();
	}

	public void Select_Car17 ()
	{
		selectedCarPref = 17;
		SelectedCarPrefVoid ();
	}

	public void Select_Car18 ()
	{
		selectedCarPref = 18;
		SelectedCarPrefVoid ();
	}

	public void Select_Car19 ()
	{
		selectedCarPref = 19;
		SelectedCarPrefVoid ();
	}

	public void Select_Car20 ()
	{
		selectedCarPref = 20;
		SelectedCarPrefVoid ();
	}

	public void Select_Car21 ()
	{
		selectedCarPref = 21;
		SelectedCarPrefVoid ();
	}

	public void Select_Car22 ()
	{
		selectedCarPref = 22;
		SelectedCarPrefVoid ();
	}

	public void Select_Car23 ()
	{
		selectedCarPref = 23;
		SelectedCarPrefVoid ();
	}

	public void Select_Car24 ()
	{
		selectedCarPref = 24;
		SelectedCarPrefVoid ();
	}

	public void Select_Car25 ()
	{
		selectedCarPref = 25;
		SelectedCarPrefVoid ();
	}

	public void Select_Car26 ()
	{
		selectedCarPref = 26;
		SelectedCarPrefVoid ();
	}

	public void Select_Car27 ()
	{
		selectedCarPref = 27;
		SelectedCarPrefVoid ();
	}

	public void Select_Car28 ()
	{
		selectedCarPref = 28;
		SelectedCarPrefVoid ();
	}

	public void Select_Car29 ()
	{
		selectedCarPref = 29;
		SelectedCarPrefVoid ();
	}

	public void Select_Car30 ()
	{
		selectedCarPref = 30;
		SelectedCarPrefVoid ();
	}

	public void Select_Car31 ()
	{
		selectedCarPref = 31;
		SelectedCarPrefVoid ();
	}

	public void Select_Car32 ()
	{
		selectedCarPref = 32;
		SelectedCarPrefVoid ();
	}

	public void Select_Car33 ()
	{
		selectedCarPref = 33;
		SelectedCarPrefVoid ();
	}

	public void Select_Car34 ()
	{
		selectedCarPref = 34;
		SelectedCarPrefVoid ();
	}

	public void Select_Car35 ()
	{
		selectedCarPref = 35;
		SelectedCarPrefVoid ();
	}

	/// <summary>
	/// Same replay as for cars, but with the LUT index and the LUT array.
	/// </summary>
	public void TriggerOnClickVoidLUT ()
	{
		scrollViewItemsLUT [selectedLUTPref].OnClick ();
	}

	/// <summary>
	/// Saves the LUT index under the key Start reads, so the choice is restored the next time this
	/// component starts.
	/// </summary>
	void SelectedLUTPrefVoid ()
	{
		PlayerPrefs.SetInt ("selectedLUTPref", selectedLUTPref);
	}

	/// <summary>
	/// Each Select_LUT_NN stores NN (for example, Select_LUT_12 stores 12) and saves it, without
	/// clicking any item.
	/// </summary>
	public void Select_LUT_00 ()
	{
		selectedLUTPref = 0;
		SelectedLUTPrefVoid ();
	}

	public void Select_LUT_01 ()
	{
		selectedLUTPref = 1;
		SelectedLUTPrefVoid ();
	}

	public void Select_LUT_02 ()
	{
		selectedLUTPref = 2;
		SelectedLUTPrefVoid ();
	}

	public void Select_LUT_03 ()
	{
		selectedLUTPref = 3;
		SelectedLUTPrefVoid ();
	}

	public void Select_LUT_04 ()
	{
		selectedLUTPref = 4;
		SelectedLUTPrefVoid ();
	}

	public void Select_LUT_05 ()
	{
		selectedLUTPref = 5;
		SelectedLUTPrefVoid ();
	}

	public void Select_LUT_06 ()
	{
		selectedLUTPref = 6;
		SelectedLUTPrefVoid ();
	}

	public void Select_LUT_07 ()
	{
		selectedLUTPref = 7;
		SelectedLUTPrefVoid ();
	}

	public void Select_LUT_08 ()
	{
		selectedLUTPref = 8;
		SelectedLUTPrefVoid ();
	}

	public void Select_LUT_09 ()
	{
		selectedLUTPref = 9;
		SelectedLUTPrefVoid ();
	}

	public void Select_LUT_10 ()
	{
		selectedLUTPref = 10;
		SelectedLUTPrefVoid ();
	}

	public void Select_LUT_11 ()
	{
		selectedLUTPref = 11;
		SelectedLUTPrefVoid ();
	}

	public void Select_LUT_12 ()
	{
		selectedLUTPref = 12;
		SelectedLUTPrefVoid ();
	}

	public void Select_LUT_13 ()
	{
		selectedLUTPref = 13;
		SelectedLUTPrefVoid ();
	}

	public void Select_LUT_14 ()
	{
		selectedLUTPref = 14;
		SelectedLUTPrefVoid ();
	}

	public void Select_LUT_15 ()
	{
		selectedLUTPref = 15;
		SelectedLUTPrefVoid ();
	}

	public void Select_LUT_16 ()
	{
		selectedLUTPref = 16;
		SelectedLUTPrefVoid ();
	}

	public void Select_LUT_17 ()
	{
		selectedLUTPref = 17;
		SelectedLUTPrefVoid ();
	}

	public void Select_LUT_18 ()
	{
		selectedLUTPref = 18;
		SelectedLUTPrefVoid ();
	}

	public void Select_LUT_19 ()
	{
		selectedLUTPref = 19;
		SelectedLUTPrefVoid ();
	}

	public void Select_LUT_20 ()
	{
		selectedLUTPref = 20;
		SelectedLUTPrefVoid ();
	}

	public void Select_LUT_21 ()
	{
		selectedLUTPref = 21;
		SelectedLUTPrefVoid ();
	}

	public void Select_LUT_22 ()
	{
		selectedLUTPref = 22;
		SelectedLUTPrefVoid ();
	}

	public void Select_LUT_23 ()
	{
		selectedLUTPref = 23;
		SelectedLUTPrefVoid ();
	}

	public void Select_LUT_24 ()
	{
		selectedLUTPref = 24;
		SelectedLUTPrefVoid ();
	}

	public void Select_LUT_25 ()
	{
		selectedLUTPref = 25;
		SelectedLUTPrefVoid ();
	}

	public void Select_LUT_26 ()
	{
		selectedLUTPref = 26;
		SelectedLUTPrefVoid ();
	}

	public void Select_LUT_27 ()
	{
		selectedLUTPref = 27;
		SelectedLUTPrefVoid ();
	}

	public void Select_LUT_28 ()
	{
		selectedLUTPref = 28;
		SelectedLUTPrefVoid ();
	}

	public void Select_LUT_29 ()
	{
		selectedLUTPref = 29;
		SelectedLUTPrefVoid ();
	}

	public void Select_LUT_30 ()
	{
		selectedLUTPref = 30;
		SelectedLUTPrefVoid ();
	}

	public void Select_LUT_31 ()
	{
		selectedLUTPref = 31;
		SelectedLUTPrefVoid ();
	}

	public void Select_LUT_32 ()
	{
		selectedLUTPref = 32;
		SelectedLUTPrefVoid ();
	}

	public void Select_LUT_33 ()
	{
		selectedLUTPref = 33;
		SelectedLUTPrefVoid ();
	}

	public void Select_LUT_34 ()
	{
		selectedLUTPref = 34;
		SelectedLUTPrefVoid ();
	}

	public void Select_LUT_35 ()
	{
		selectedLUTPref = 35;
		SelectedLUTPrefVoid ();
	}

	/// <summary>
	/// Loads the scene by name, so a scene called CarShowroom must be in the build. The saved
	/// indices carry across because they live in PlayerPrefs, not in this component.
	/// </summary>
	public void LoadLevelCarShowroom ()
	{
		SceneManager.LoadScene ("CarShowroom");
	}
}
