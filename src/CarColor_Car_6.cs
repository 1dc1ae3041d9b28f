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

public class CarColor_Car_6 : MonoBehaviour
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
    float redColorCar_6;
    float greenColorCar_6;
    float blueColorCar_6;


    float redColorCar_6Prefs;
    float greenColorCar_6Prefs;
    float blueColorCar_6Prefs;



    void OnEnable()
    {    
       bodyColor= carBody.GetComponent<Renderer>().material.color; 

       redUIScrollbar = redUIScrollbarGo.GetComponent<UIScrollBar>();
       greenUIScrollbar =greenUIScrollbarGo.GetComponent<UIScrollBar>();
       blueUIScrollbar =blueUIScrollbarGo.GetComponent<UIScrollBar>();



       // A missing key defaults to the body's current channel, so a material at (1, 0.5, 0) with
       // nothing saved loads as exactly that.
       redColorCar_6Prefs = PlayerPrefs.GetFloat  ("redColorCar_6", bodyColor.r);
       greenColorCar_6Prefs = PlayerPrefs.GetFloat("greenColorCar_6", bodyColor.g);
       blueColorCar_6Prefs = PlayerPrefs.GetFloat ("blueColorCar_6", bodyColor.b);

       redColorCar_6 = redColorCar_6Prefs;
       greenColorCar_6 = greenColorCar_6Prefs;
       blueColorCar_6 = blueColorCar_6Prefs; 


       // The scrollbars must hold the loaded values, because the next Update reads them back and
       // would otherwise repaint from their old positions.
       redUIScrollbar.value = redColorCar_6Prefs;
       greenUIScrollbar.value = greenColorCar_6Prefs;
       blueUIScrollbar.value = blueColorCar_6Prefs;



       carBody.GetComponent<Renderer>().material.color = new Color (redColorCar_6Prefs,
                                                                    greenColorCar_6Prefs,
                                                                    blueColorCar_6Prefs);


    }

   
    void Update()
    {


       
        redColorCar_6 =redUIScrollbar.value;
        greenColorCar_6 =greenUIScrollbar.value;
        blueColorCar_6 =blueUIScrollbar.value;

        carBody.GetComponent<Renderer>().material.color = new Color (redColorCar_6,
                                                                     greenColorCar_6,
                                                                     blueColorCar_6);




 
    }  


    void OnDisable()
    { 

        // These keys must match the ones CarColor_Car_6_Game reads, or the driven car will not
        // show this color.
        PlayerPrefs.SetFloat("redColorCar_6",redColorCar_6);
        PlayerPrefs.SetFloat("greenColorCar_6",greenColorCar_6);
        PlayerPrefs.SetFloat("blueColorCar_6",blueColorCar_6);


    }
}
