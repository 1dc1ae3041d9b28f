/*
 * Returns the world-space center of the combined renderer bounds of an object and its children.
 */
using UnityEngine;

public class RCC_GetBounds : MonoBehaviour
{
    public static Vector3 GetBoundsCenter(Transform obj)
    {

        Renderer[] renderers = obj.GetComponentsInChildren<Renderer>();
        Bounds bounds = new Bounds();
        // Seeding from the first kept renderer keeps the default zero-size box at the origin out
        // of the union.
        bool initialized = false;

        foreach (Renderer r in renderers)
        {
            // Trail and particle renderers would distort the bounds, so they are skipped.
            if ((r is TrailRenderer) || (r is ParticleSystemRenderer))
                continue;

            if (!initialized)
            {
                initialized = true;
                bounds = r.bounds;
            }
            else
            {
                bounds.Encapsulate(r.bounds);
            }
        }

        // With no usable renderers this is the origin.
        return bounds.center;
    }
}
