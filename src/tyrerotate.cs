using UnityEngine;


public class tyrerotate : MonoBehaviour
{
    public static bool tyreR = false;
    // Use this for initialization
    void Start ()
    {
        tyreR = false;
    }
	
	// Update is called once per frame
	void Update ()
    {
        // 20 degrees every frame, not scaled by time, so the spin speed depends on frame rate.
        transform.Rotate(0, 20 , 0);
        
    }
}
