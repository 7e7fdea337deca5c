/*
 * Flings this object while the game is paused: pressing the mouse on its collider arms a drag, and
 * releasing the button while the time scale is zero pushes it toward the cursor, scaled by thr.
 */
using UnityEngine;

public class VectorCreate : MonoBehaviour
{
    public float thr;
    public Rigidbody2D mRig;
    public Vector2 mPos, mousePos;
    public bool drag;

    public VectorCreate()
    {
        thr = 50.0f;
    }

    void Start()
    {
        mRig = GetComponent<Rigidbody2D>();
    }

    void Update()
    {
        if (Time.timeScale == 0)
        {
            mPos = mRig.transform.position;

            mousePos = Camera.main.ScreenToWorldPoint(new Vector2(Input.mousePosition.x, Input.mousePosition.y));

            if (Input.GetMouseButtonUp(0))
            {
                if (drag)
                {
                    // With the cursor 2 units to the right, the force is (100, 0).
                    mRig.AddForce((mousePos - mPos) * thr);
                    drag = false;
                }
            }
        }
        else if (Input.GetMouseButtonUp(0))
        {
            // Releasing the button while the game is running only disarms the drag.
            drag = false;
        }
    }

    void OnMouseDown()
    {
        drag = true;
    }


}
