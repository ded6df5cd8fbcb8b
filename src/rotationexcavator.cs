using UnityEngine;

public class rotationexcavator : MonoBehaviour {
    public Texture trexdifuse1;
    public Texture t2;

    // Use this for initialization
    void Start () {
	
	}
    void Changemat()
    {
    }
    // Update is called once per frame
    void Update () {


        // Scaled by frame time, so this is 18 degrees per second around the local Y axis at any
        // frame rate.
        transform.Rotate(0, 18 * Time.deltaTime, 0);
    }
}
