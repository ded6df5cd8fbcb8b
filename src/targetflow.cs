using UnityEngine;

public class targetflow : MonoBehaviour {
    public Transform target;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // Copies the target's X and Z and keeps this object's own height, so the marker slides
        // over the target on the ground plane.
        transform.position = new Vector3(target.transform.position.x, transform.position.y, target.transform.position.z);
	
	}
}
