using UnityEngine;

public class tyrerotate2 : MonoBehaviour
{
    public static bool tyreR=false;

	// Use this for initialization
	void Start ()
    {
        tyreR = false;
    }
	
	// Update is called once per frame
	void Update ()
    {
        // Spins about local X by 20 degrees per frame, with the speed tied to frame rate.
        transform.Rotate(20,0,0);
	
	}
}
