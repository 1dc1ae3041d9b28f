using UnityEngine;

public class RCC_FOVForCinematicCamera : MonoBehaviour
{
    public float FOV = 30f; // Enter the Field Of View you want in the inspector

    RCC_CinematicCamera cinematicCamera; // The Cinematic camera inside RCC camera   
    void Awake()
    {
        // Needs an RCC_CinematicCamera on this object or a parent.
        cinematicCamera = GetComponentInParent<RCC_CinematicCamera>(); // The Cinematic camera inside RCC camera
    }

    // Update is called once per frame
    void Update()
    {
        // Written every frame, so it overrides any other value set for targetFOV.
        cinematicCamera.targetFOV = FOV;
    }
}
