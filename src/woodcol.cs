using UnityEngine;
using System.Collections;

public class woodcol : MonoBehaviour {
    Camera cam;
    bool touchedGround;

	// Use this for initialization
	void Start ()
    {

        cam = GameObject.FindWithTag("MainCamera").GetComponent<Camera>();
        touchedGround = false;
	
	}
	
	// Update is called once per frame
	void Update ()
    {
	
	}

    /// <summary>
    /// Any contact with a collider tagged "ground" fails the level half a second later.
    /// </summary>
    void OnCollisionEnter(Collision col)
    {
        if(col.collider.tag=="ground" && touchedGround == false)
        {

            // Set on the first ground contact, so the fail dialog opens only once.
            touchedGround = true;
            StartCoroutine("anim");

        }

    }

    IEnumerator anim()
    {
        yield return new WaitForSeconds(0.5f);
        // Setting time scale to zero also freezes any WaitForSeconds that starts after this.
        Time.timeScale = 0;
        Debug.Log("level failed");
        cam.GetComponent<GameDialogs>().Dia_Failed();




    }

}
