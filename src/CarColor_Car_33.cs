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

public class CarColor_Car_33 : MonoBehaviour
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
    float redColorCar_33;
    float greenColorCar_33;
    float blueColorCar_33;


    float redColorCar_33Prefs;
    float greenColorCar_33Prefs;
    float blueColorCar_33Prefs;



    void OnEnable()
    {    
       bodyColor= carBody.GetComponent<Renderer>().material.color; 

       redUIScrollbar = redUIScrollbarGo.GetComponent<UIScrollBar>();
       greenUIScrollbar =greenUIScrollbarGo.GetComponent<UIScrollBar>();
       blueUIScrollbar =blueUIScrollbarGo.GetComponent<UIScrollBar>();



       // A missing key defaults to the body's current channel, so a material at (1, 0.5, 0) with
       // nothing saved loads as exactly that.
       redColorCar_33Prefs = PlayerPrefs.GetFloat  ("redColorCar_33", bodyColor.r);
       greenColorCar_33Prefs = PlayerPrefs.GetFloat("greenColorCar_33", bodyColor.g);
       blueColorCar_33Prefs = PlayerPrefs.GetFloat ("blueColorCar_33", bodyColor.b);

       redColorCar_33 = redColorCar_33Prefs;
       greenColorCar_33 = greenColorCar_33Prefs;
       blueColorCar_33 = blueColorCar_33Prefs; 


       // The scrollbars must hold the loaded values, because the next Update reads them back and
       // would otherwise repaint from their old positions.
       redUIScrollbar.value = redColorCar_33Prefs;
       greenUIScrollbar.value = greenColorCar_33Prefs;
       blueUIScrollbar.value = blueColorCar_33Prefs;



       carBody.GetComponent<Renderer>().material.color = new Color (redColorCar_33Prefs,
                                                                    greenColorCar_33Prefs,
                                                                    blueColorCar_33Prefs);


    }

   
    void Update()
    {


       
        redColorCar_33 =redUIScrollbar.value;
        greenColorCar_33 =greenUIScrollbar.value;
        blueColorCar_33 =blueUIScrollbar.value;

        carBody.GetComponent<Renderer>().material.color = new Color (redColorCar_33,
                                                                     greenColorCar_33,
                                                                     blueColorCar_33);




 
    }  


    void OnDisable()
    { 

        // These keys must match the ones CarColor_Car_33_Game reads, or the driven car will not
        // show this color.
        PlayerPrefs.SetFloat("redColorCar_33",redColorCar_33);
        PlayerPrefs.SetFloat("greenColorCar_33",greenColorCar_33);
        PlayerPrefs.SetFloat("blueColorCar_33",blueColorCar_33);


    }
}
