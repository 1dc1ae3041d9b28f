/*
 * Lets the player tint a car body with three scrollbars and remembers the choice. OnEnable loads
 * the saved red, green and blue floats from PlayerPrefs, falling back to the material's current
 * color, then sets the scrollbars to them and paints the body. Update copies the scrollbar values
 * into the working fields and repaints every frame. OnDisable stores those fields under the keys
 * the in-game script reads.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement; 

public class CarColor_Car_4 : MonoBehaviour
{
    public GameObject containerColors;
    public GameObject redUIScrollbarGo;
    /// <summary>
    /// Resolved in OnEnable; Update reads these every frame and depends on that having run.
    /// </summary>
    UIScrollBar redUIScrollbar; 
    public GameObject greenUIScrollbarGo;
    UIScrollBar greenUIScrollbar;
    public GameObject blueUIScrollbarGo;
    UIScrollBar blueUIScrollbar;
    public GameObject carBody;
    public Color carColorInspector;

    Color bodyColor;
    float redColorCar_4;
    float greenColorCar_4;
    float blueColorCar_4;


    float redColorCar_4Prefs;
    float greenColorCar_4Prefs;
    float blueColorCar_4Prefs;



    void OnEnable()
    {    
       bodyColor= carBody.GetComponent<Renderer>().material.color; 

       redUIScrollbar = redUIScrollbarGo.GetComponent<UIScrollBar>();
       greenUIScrollbar =greenUIScrollbarGo.GetComponent<UIScrollBar>();
       blueUIScrollbar =blueUIScrollbarGo.GetComponent<UIScrollBar>();



       // A missing key defaults to the body's current channel, so a material at (1, 0.5, 0) with
       // nothing saved loads as exactly that.
       redColorCar_4Prefs = PlayerPrefs.GetFloat  ("redColorCar_4", bodyColor.r);
       greenColorCar_4Prefs = PlayerPrefs.GetFloat("greenColorCar_4", bodyColor.g);
       blueColorCar_4Prefs = PlayerPrefs.GetFloat ("blueColorCar_4", bodyColor.b);

       redColorCar_4 = redColorCar_4Prefs;
       greenColorCar_4 = greenColorCar_4Prefs;
       blueColorCar_4 = blueColorCar_4Prefs; 


       // The scrollbars must hold the loaded values, because the next Update reads them back and
       // would otherwise repaint from their old positions.
       redUIScrollbar.value = redColorCar_4Prefs;
       greenUIScrollbar.value = greenColorCar_4Prefs;
       blueUIScrollbar.value = blueColorCar_4Prefs;



       carBody.GetComponent<Renderer>().material.color = new Color (redColorCar_4Prefs,
                                                                    greenColorCar_4Prefs,
                                                                    blueColorCar_4Prefs);


    }

   
    void Update()
    {


       
        redColorCar_4 =redUIScrollbar.value;
        greenColorCar_4 =greenUIScrollbar.value;
        blueColorCar_4 =blueUIScrollbar.value;

        carBody.GetComponent<Renderer>().material.color = new Color (redColorCar_4,
                                                                     greenColorCar_4,
                                                                     blueColorCar_4);




 
    }  


    void OnDisable()
    { 

        // These keys must match the ones CarColor_Car_4_Game reads, or the driven car will not
        // show this color.
        PlayerPrefs.SetFloat("redColorCar_4",redColorCar_4);
        PlayerPrefs.SetFloat("greenColorCar_4",greenColorCar_4);
        PlayerPrefs.SetFloat("blueColorCar_4",blueColorCar_4);


    }
}
