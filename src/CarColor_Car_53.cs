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

public class CarColor_Car_53 : MonoBehaviour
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
    float redColorCar_53;
    float greenColorCar_53;
    float blueColorCar_53;


    float redColorCar_53Prefs;
    float greenColorCar_53Prefs;
    float blueColorCar_53Prefs;



    void OnEnable()
    {    
       bodyColor= carBody.GetComponent<Renderer>().material.color; 

       redUIScrollbar = redUIScrollbarGo.GetComponent<UIScrollBar>();
       greenUIScrollbar =greenUIScrollbarGo.GetComponent<UIScrollBar>();
       blueUIScrollbar =blueUIScrollbarGo.GetComponent<UIScrollBar>();



       // A missing key defaults to the body's current channel, so a material at (1, 0.5, 0) with
       // nothing saved loads as exactly that.
       redColorCar_53Prefs = PlayerPrefs.GetFloat  ("redColorCar_53", bodyColor.r);
       greenColorCar_53Prefs = PlayerPrefs.GetFloat("greenColorCar_53", bodyColor.g);
       blueColorCar_53Prefs = PlayerPrefs.GetFloat ("blueColorCar_53", bodyColor.b);

       redColorCar_53 = redColorCar_53Prefs;
       greenColorCar_53 = greenColorCar_53Prefs;
       blueColorCar_53 = blueColorCar_53Prefs; 


       // The scrollbars must hold the loaded values, because the next Update reads them back and
       // would otherwise repaint from their old positions.
       redUIScrollbar.value = redColorCar_53Prefs;
       greenUIScrollbar.value = greenColorCar_53Prefs;
       blueUIScrollbar.value = blueColorCar_53Prefs;



       carBody.GetComponent<Renderer>().material.color = new Color (redColorCar_53Prefs,
                                                                    greenColorCar_53Prefs,
                                                                    blueColorCar_53Prefs);


    }

   
    void Update()
    {


       
        redColorCar_53 =redUIScrollbar.value;
        greenColorCar_53 =greenUIScrollbar.value;
        blueColorCar_53 =blueUIScrollbar.value;

        carBody.GetComponent<Renderer>().material.color = new Color (redColorCar_53,
                                                                     greenColorCar_53,
                                                                     blueColorCar_53);




 
    }  


    void OnDisable()
    { 

        // These keys must match the ones CarColor_Car_53_Game reads, or the driven car will not
        // show this color.
        PlayerPrefs.SetFloat("redColorCar_53",redColorCar_53);
        PlayerPrefs.SetFloat("greenColorCar_53",greenColorCar_53);
        PlayerPrefs.SetFloat("blueColorCar_53",blueColorCar_53);


    }
}
