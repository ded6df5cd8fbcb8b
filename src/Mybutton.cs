/*
 * Tests whether the mouse ray, cast from the main camera or a given camera, first hits a given
 * object. Static HitChecker forwards to the shared instance.
 */
using UnityEngine;

public class Mybutton : MonoBehaviour 
{

	RaycastHit hit;
	Ray ray;


	public static Mybutton mybutton;
	void Start ()
    {
		// HitChecker reads this static, so it works only after some Mybutton's Start has run.
		mybutton = new Mybutton ();
	}



    public static bool HitChecker (GameObject  button)
	{
		return mybutton.Basichit (button);
	}


    public static bool HitChecker(GameObject button, Camera hcamera)
    {
        return mybutton.Basichit(button, hcamera);
    }

    
    public bool Basichit(GameObject button)
    {       
        ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        if (Physics.Raycast(ray, out hit))
		{         
            // Only the nearest collider counts, so an object behind another is never reported.
            if(hit.collider.gameObject==button)
				return true;
			else return false;
		}
		else return false;
	}


    public bool Basichit(GameObject button, Camera camera)
    {
        ray = camera.ScreenPointToRay(Input.mousePosition);
        if (Physics.Raycast(ray, out hit))
        {
            if (hit.collider.gameObject == button)
                return true;
            else return false;
        }
        else return false;
    }
}
