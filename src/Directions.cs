/*
 * Steers a 2D body by a direction code, retargets it on entering a trigger, and destroys it on any
 * solid collision. The trigger handler snaps the object onto the trigger's position and picks the
 * next code from the object's own tag and its current code.
 */
using UnityEngine;

public class Directions : MonoBehaviour {

    public int Direct;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

        // Code 1 moves right, 2 left and 4 down, at 5 units per second; any other code sets
        // nothing, so a velocity given at spawn keeps going.
        if (Direct == 1)
            gameObject.GetComponent<Rigidbody2D>().velocity = new Vector3(5f, 0, 0);
        else if (Direct == 2)
            gameObject.GetComponent<Rigidbody2D>().velocity = new Vector3(-5f, 0, 0);
        else if(Direct == 4)
            gameObject.GetComponent<Rigidbody2D>().velocity = new Vector3(0, -5f, 0);
    }

    /// <summary>
    /// Example: an object tagged DeviceB with code 6 turns left (code 2) on its first trigger and
    /// goes down (code 4) on the next.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D col)
    {
        if(gameObject.tag == "DeviceA" && Direct == 0)
        {
            gameObject.transform.position = col.gameObject.transform.position;
            Direct = 1;
        }
        else if(gameObject.tag == "DeviceA")
        {
            gameObject.transform.position = col.gameObject.transform.position;
            Direct = 4;
        }

        if (gameObject.tag == "DeviceC" && Direct == 0)
        {
            gameObject.transform.position = col.gameObject.transform.position;
            Direct = 2;
        }
        else if (gameObject.tag == "DeviceC")
        {
            gameObject.transform.position = col.gameObject.transform.position;
            Direct = 4;
        }

        if (gameObject.tag == "DeviceB" && Direct == 5)
        {
            gameObject.transform.position = col.gameObject.transform.position;
            Direct = 1;
        }
        else if (gameObject.tag == "DeviceB" && Direct == 6)
        {
            gameObject.transform.position = col.gameObject.transform.position;
            Direct = 2;
        }
        else if (gameObject.tag == "DeviceB")
        {
            gameObject.transform.position = col.gameObject.transform.position;
            Direct = 4;
        }


    }

    private void OnCollisionEnter2D(Collision2D col)
    {
        Destroy(gameObject);
    }
}
