/*
 * Holding C while left-clicking within 10.05 units of this object toggles whether the main camera
 * follows it, and Escape stops following.
 */
using UnityEngine;

public class CamFocus : MonoBehaviour
{
    public float offset;
    public bool following;

    public CamFocus()
    {
        offset = 0.05f;
    }

    void Start()
    {
        // Adds 10 to the constructor or inspector value, so the default click radius is 10.05.
        offset += 10;
    }

    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            if ((Camera.main.ScreenToWorldPoint(Input.mousePosition) - transform.position).magnitude <= offset)
            {
                if (Input.GetKey(KeyCode.C))
                {
                    if (following)
                    {
                        following = false;
                    }
                    else
                    {
                        following = true;
                    }
                }
            }
        }

        if (Input.GetKey(KeyCode.Escape))
        {
            following = false;
        }

        if (following)
        {
            // Lerp clamps the factor 20 to 1, so the camera snaps onto the object every frame,
            // placed 10 units toward negative z.
            Camera.main.transform.position = Vector3.Lerp(Camera.main.transform.position, transform.position - Vector3.back * -10, 20.0f);
        }
    }
}
