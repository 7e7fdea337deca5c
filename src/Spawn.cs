/*
 * Keys 1 and 2 create obj1 or obj2 at a random point up to 5 units from the camera's x and y, on
 * the z = 0 plane.
 */
using UnityEngine;

public class Spawn : MonoBehaviour {
	public GameObject obj1, obj2;


	void Start () {
	
	}

	// Update is called once per frame
	void Update () {

        if (Input.GetKeyDown(KeyCode.Alpha1))
        {
            // Each axis is drawn independently, so the spawn area is a square.
            Instantiate(obj1, new Vector3(Camera.main.transform.position.x + Random.RandomRange(-5.0f, 5.0f), Camera.main.transform.position.y + Random.RandomRange(-5.0f, 5.0f), 0), Quaternion.identity);
        }

        if (Input.GetKeyDown(KeyCode.Alpha2))
        {
            Instantiate(obj2, new Vector3(Camera.main.transform.position.x + Random.RandomRange(-5.0f, 5.0f), Camera.main.transform.position.y + Random.RandomRange(-5.0f, 5.0f), 0), Quaternion.identity);
        }
    }
}
