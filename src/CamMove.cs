/*
 * Pushes a 2D rigidbody with the Horizontal and Vertical input axes each physics step, then clamps
 * each velocity axis separately to plus or minus maxspeed.
 */
using UnityEngine;

public class CamMove : MonoBehaviour
{
    public float speed, maxspeed;
    public Rigidbody2D rig;

    public CamMove()
    {
        speed = 2.0f;
        maxspeed = 5.0f;
    }

    void FixedUpdate()
    {

        rig.AddForce(Vector2.right * speed * Input.GetAxis("Horizontal"));
        rig.AddForce(Vector2.up * speed * Input.GetAxis("Vertical"));

        // Because each axis is clamped on its own, diagonal speed can reach maxspeed times root
        // two, about 7.07 at the default of 5.
        if (rig.velocity.x > maxspeed)
        {
            rig.velocity = new Vector2(maxspeed, rig.velocity.y);
        }

        if (rig.velocity.x < -maxspeed)
        {
            rig.velocity = new Vector2(-maxspeed, rig.velocity.y);
        }


        if (rig.velocity.y > maxspeed)
        {
            rig.velocity = new Vector2(rig.velocity.x, maxspeed);
        }

        if (rig.velocity.y < -maxspeed)
        {
            rig.velocity = new Vector2(rig.velocity.x, -maxspeed);
        }


    }
}
