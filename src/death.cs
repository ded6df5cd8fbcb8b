using UnityEngine;


public class death : MonoBehaviour {
    public GameObject enemy;
	// Use this for initialization
	void Start ()
    {
        // Runs once when this object becomes active, so the enemy goes straight into its death
        // animation.
        enemy.transform.GetComponent<Animation>().CrossFade("death");

        
	}

    // Update is called once per frame
    void Update ()
    {
	
	}
}
