/*
 * Switches on one engine sound child at start, chosen by the index stored under "EngineSoundsPref"
 * (default 0). Every child of engineSoundsTransform is first deactivated, then the matching child
 * is found by its path under this object's "Engine Sounds" child and activated.
 */
using UnityEngine;

public class RCC_EngineSoundsConfig : MonoBehaviour
{
    /// <summary>
    /// Parent whose children are all switched off before one is chosen; it is never assigned in
    /// this class.
    /// </summary>
    public Transform engineSoundsTransform;

    void Start()
    {
        int engineSoundsPref = PlayerPrefs.GetInt("EngineSoundsPref", 0); 
        SetEngineSoundFromPrefs(engineSoundsPref);      
    }
    
    void DisableAllEngineSounds()
    {       
        foreach (Transform t in engineSoundsTransform)
        {
            t.gameObject.SetActive(false);
        }
    }
    void SetEngineSoundFromPrefs(int engineSoundsPref)
    {
        // The argument is replaced by a fresh read of the same key, so callers cannot pick a
        // different sound through it.
        engineSoundsPref = PlayerPrefs.GetInt("EngineSoundsPref", 0);
       
        // Indices 0 to 6 map to the numbered child names; any other value skips even the disabling
        // step, so the sounds that were active stay on.
        switch(engineSoundsPref)
        {
            case 0:
                DisableAllEngineSounds();
                transform.Find("Engine Sounds/00 i6_german_1").gameObject.SetActive(true);                
                break;
            case 1:
                DisableAllEngineSounds();
                transform.Find("Engine Sounds/01 V8_american_classic").gameObject.SetActive(true);               
                break;
            case 2:
                DisableAllEngineSounds();
                transform.Find("Engine Sounds/02 v12_italian").gameObject.SetActive(true);             
                break;
            case 3:
                DisableAllEngineSounds();
                transform.Find("Engine Sounds/03 v12_british").gameObject.SetActive(true);             
                break;
            case 4:
                DisableAllEngineSounds();
                transform.Find("Engine Sounds/04 i4_german").gameObject.SetActive(true);              
                break;
            case 5:               
                DisableAllEngineSounds();
                transform.Find("Engine Sounds/05 i6_german_2").gameObject.SetActive(true);              
                break;
            case 6:
                DisableAllEngineSounds();
                transform.Find("Engine Sounds/06 rotary_x8").gameObject.SetActive(true);              
                break;
        }
    }

}
