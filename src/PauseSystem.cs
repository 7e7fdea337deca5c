/*
 * Space toggles a pause by setting Time.timeScale to 0 or 1, lightening the camera background
 * while paused and restoring grey on resume.
 */
using UnityEngine;

public class PauseSystem : MonoBehaviour
{
    public bool isPause;


    void Update()
    {
        if (Input.GetKeyDown("space"))
        {
            if (isPause)
            {
                Camera.main.backgroundColor = new Color(0.5f, 0.5f, 0.5f);
                Time.timeScale = 1;
                isPause = false;
            }
            else
            {
                Camera.main.backgroundColor = new Color(0.8f, 0.8f, 0.8f);
                // A zero time scale stops FixedUpdate physics.
                Time.timeScale = 0;
                isPause = true;
            }
        }
    }
}
