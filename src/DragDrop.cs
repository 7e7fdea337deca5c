/*
 * A right click within 10.05 units of this object toggles whether it trails the mouse cursor,
 * moving each frame by a moveSpeed fraction of the remaining gap.
 */
using UnityEngine;

public class DragDrop : MonoBehaviour
{
    public float offset, moveSpeed;
    public bool following;
    public DragDrop()
    {
        offset = 0.05f;
    }
    void Start()
    {
        following = false;
        offset += 10;
    }

    void Update()
    {
        if (Input.GetMouseButtonDown(1))
        {
            if ((Camera.main.ScreenToWorldPoint(Input.mousePosition) - transform.position).magnitude <= offset)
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

        if (following)
        {
            // Lerp clamps moveSpeed to 0..1, so at 0.5 half the gap closes each frame.
            transform.position = Vector2.Lerp(transform.position, Camera.main.ScreenToWorldPoint(Input.mousePosition), moveSpeed);
        }
    }
}
