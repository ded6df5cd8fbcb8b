using UnityEngine;

public class targetrotate : MonoBehaviour
{
	// Use this for initialization
	void Start ()
    {
	
	}
	
	// Update is called once per frame
	void FixedUpdate ()
    {
        // Runs at the physics step rate, so the turn speed follows the fixed timestep and not the
        // frame rate.
        transform.Rotate(0, 0.5f, 0);
	
	}
}
