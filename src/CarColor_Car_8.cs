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

public class CarColor_Car_8 : MonoBehaviour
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
    float redColorCar_8;
    float greenColorCar_8;
    float blueColorCar_8;


    float redColorCar_8Prefs;
    float greenColorCar_8Prefs;
    float blueColorCar_8Prefs;



    void OnEnable()
    {    
       bodyColor= carBody.GetComponent<Renderer>().material.color; 

       redUIScrollbar = redUIScrollbarGo.GetComponent<UIScrollBar>();
       greenUIScrollbar =greenUIScrollbarGo.GetComponent<UIScrollBar>();
       blueUIScrollbar =blueUIScrollbarGo.GetComponent<UIScrollBar>();



       // A missing key defaults to the body's current channel, so a material at (1, 0.5, 0) with
       // nothing saved loads as exactly that.
       redColorCar_8Prefs = PlayerPrefs.GetFloat  ("redColorCar_8", bodyColor.r);
       greenColorCar_8Prefs = PlayerPrefs.GetFloat("greenColorCar_8", bodyColor.g);
       blueColorCar_8Prefs = PlayerPrefs.GetFloat ("blueColorCar_8", bodyColor.b);

       redColorCar_8 = redColorCar_8Prefs;
       greenColorCar_8 = greenColorCar_8Prefs;
       blueColorCar_8 = blueColorCar_8Prefs; 


       // The scrollbars must hold the loaded values, because the next Update reads them back and
       // would otherwise repaint from their old positions.
       redUIScrollbar.value = redColorCar_8Prefs;
       greenUIScrollbar.value = greenColorCar_8Prefs;
       blueUIScrollbar.value = blueColorCar_8Prefs;



       carBody.GetComponent<Renderer>().material.color = new Color (redColorCar_8Prefs,
                                                                    greenColorCar_8Prefs,
                                                                    blueColorCar_8Prefs);


    }

   
    void Update()
    {


       
        redColorCar_8 =redUIScrollbar.value;
        greenColorCar_8 =greenUIScrollbar.value;
        blueColorCar_8 =blueUIScrollbar.value;

        carBody.GetComponent<Renderer>().material.color = new Color (redColorCar_8,
                                                                     greenColorCar_8,
                                                                     blueColorCar_8);




 
    }  


    void OnDisable()
    { 

        // These keys must match the ones CarColor_Car_8_Game reads, or the driven car will not
        // show this color.
        PlayerPrefs.SetFloat("redColorCar_8",redColorCar_8);
        PlayerPrefs.SetFloat("greenColorCar_8",greenColorCar_8);
        PlayerPrefs.SetFloat("blueColorCar_8",blueColorCar_8);


    }
}
