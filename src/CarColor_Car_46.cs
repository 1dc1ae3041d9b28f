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

public class CarColor_Car_46 : MonoBehaviour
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
    float redColorCar_46;
    float greenColorCar_46;
    float blueColorCar_46;


    float redColorCar_46Prefs;
    float greenColorCar_46Prefs;
    float blueColorCar_46Prefs;



    void OnEnable()
    {    
       bodyColor= carBody.GetComponent<Renderer>().material.color; 

       redUIScrollbar = redUIScrollbarGo.GetComponent<UIScrollBar>();
       greenUIScrollbar =greenUIScrollbarGo.GetComponent<UIScrollBar>();
       blueUIScrollbar =blueUIScrollbarGo.GetComponent<UIScrollBar>();



       // A missing key defaults to the body's current channel, so a material at (1, 0.5, 0) with
       // nothing saved loads as exactly that.
       redColorCar_46Prefs = PlayerPrefs.GetFloat  ("redColorCar_46", bodyColor.r);
       greenColorCar_46Prefs = PlayerPrefs.GetFloat("greenColorCar_46", bodyColor.g);
       blueColorCar_46Prefs = PlayerPrefs.GetFloat ("blueColorCar_46", bodyColor.b);

       redColorCar_46 = redColorCar_46Prefs;
       greenColorCar_46 = greenColorCar_46Prefs;
       blueColorCar_46 = blueColorCar_46Prefs; 


       // The scrollbars must hold the loaded values, because the next Update reads them back and
       // would otherwise repaint from their old positions.
       redUIScrollbar.value = redColorCar_46Prefs;
       greenUIScrollbar.value = greenColorCar_46Prefs;
       blueUIScrollbar.value = blueColorCar_46Prefs;



       carBody.GetComponent<Renderer>().material.color = new Color (redColorCar_46Prefs,
                                                                    greenColorCar_46Prefs,
                                                                    blueColorCar_46Prefs);


    }

   
    void Update()
    {


       
        redColorCar_46 =redUIScrollbar.value;
        greenColorCar_46 =greenUIScrollbar.value;
        blueColorCar_46 =blueUIScrollbar.value;

        carBody.GetComponent<Renderer>().material.color = new Color (redColorCar_46,
                                                                     greenColorCar_46,
                                                                     blueColorCar_46);




 
    }  


    void OnDisable()
    { 

        // These keys must match the ones CarColor_Car_46_Game reads, or the driven car will not
        // show this color.
        PlayerPrefs.SetFloat("redColorCar_46",redColorCar_46);
        PlayerPrefs.SetFloat("greenColorCar_46",greenColorCar_46);
        PlayerPrefs.SetFloat("blueColorCar_46",blueColorCar_46);


    }
}
