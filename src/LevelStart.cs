/*
 * Holds a level in an intro state until its start collider LSB is clicked. Start shows MD and, for
 * scenes 4, 5, 7, 9 and 11, sends SetTar up from the main camera. A click on LSB starts one of
 * three coroutines chosen by scene index, and each hides MD after 0.1 s. levelStart shows the
 * dummy train. levelStart2 and levelStart3 show the police train, enemies and HUD, and enable
 * GameUI and TimeController on the main camera.
 */
using System.Collections;
using UnityEngine;

public class LevelStart : MonoBehaviour {
    public GameObject MD, LSB;
    public GameObject Loading;
    public GameObject dummytrain, policetrain;
    public GameObject e1;
    public GameObject e2;
    public GameObject e3;
    public GameObject e4;
    public GameObject e5;
    public GameObject pausebtn;
    public GameObject helicopterbr;
    public GameObject personbr;
    public GameObject jeepbr;
    public GameObject tankbr;
    public GameObject joystick1;
    public GameObject joystick2;
    public GameObject fire;
    public GameObject firechangebtn;
    public GameObject cashbr;
    public Camera cam;
	RaycastHit hit;
	Ray ray;
 

	void Start () {
		MD.SetActive(true);

        if (Application.loadedLevel == 4 || Application.loadedLevel == 5 || Application.loadedLevel == 7 || Application.loadedLevel == 9 || Application.loadedLevel == 11)
        {
            // SendMessageUpwards calls SetTar on the camera object and its parents.
            GameObject.FindWithTag("MainCamera").SendMessageUpwards("SetTar");
        }
	}
	
	void Update () {
		
		ray = cam.ScreenPointToRay(Input.mousePosition);
        if (Input.GetMouseButtonDown(0) && Physics.Raycast(ray, out hit))
        {
			if(Application.loadedLevel == 4||Application.loadedLevel == 7||Application.loadedLevel == 9)
			{
				if(hit.collider.gameObject == LSB)
				{
					// Coroutines are started by name, so these strings must match the method
					// names.
					StartCoroutine("levelStart2");
				}
			}			
			if(Application.loadedLevel == 5||Application.loadedLevel == 11)
			{
				if(hit.collider.gameObject == LSB)
				{
					StartCoroutine("levelStart3");
				}
			}			
			
			// Scenes 13 and above match no group, so clicking LSB there does nothing.
			if(Application.loadedLevel == 3||Application.loadedLevel == 6||Application.loadedLevel == 8||Application.loadedLevel == 10||Application.loadedLevel == 12)
			{
				if(hit.collider.gameObject == LSB)
				{
					StartCoroutine("levelStart");
				}
			}			
		}

	}
	IEnumerator levelStart () {
		// WaitForSeconds uses scaled time, so this never finishes while Time.timeScale is 0.
		yield return new WaitForSeconds (0.1f);
		MD.SetActive (false);
        dummytrain.SetActive(true);
    }
    IEnumerator levelStart2()
    {
        yield return new WaitForSeconds(0.1f);
        MD.SetActive(false);

        policetrain.SetActive(true);
        e1.SetActive(true);
        e2.SetActive(true);
        e3.SetActive(true);
        e4.SetActive(true);
        e5.SetActive(true);
        pausebtn.SetActive(true);
        helicopterbr.SetActive(true);
        personbr.SetActive(true);
        jeepbr.SetActive(true);
        tankbr.SetActive(true);
        joystick1.SetActive(true);
        joystick2.SetActive(true);
        fire.SetActive(true);
        firechangebtn.SetActive(true);
        cashbr.SetActive(true);
        GameObject.FindWithTag("MainCamera").GetComponent<GameUI>().enabled = true;
        GameObject.FindWithTag("MainCamera").GetComponent<TimeController>().enabled = true;

    }
    /// <summary>
    /// Same as levelStart2 except that firechangebtn stays hidden, matching the scenes where
    /// GameDialogs hides the fire switch.
    /// </summary>
    IEnumerator levelStart3()
    {
        yield return new WaitForSeconds(0.1f);
        MD.SetActive(false);
        policetrain.SetActive(true);
        e1.SetActive(true);
        e2.SetActive(true);
        e3.SetActive(true);
        e4.SetActive(true);
        e5.SetActive(true);
        pausebtn.SetActive(true);
        helicopterbr.SetActive(true);
        personbr.SetActive(true);
        jeepbr.SetActive(true);
        tankbr.SetActive(true);
        joystick1.SetActive(true);
        joystick2.SetActive(true);
        fire.SetActive(true);
        cashbr.SetActive(true);
        GameObject.FindWithTag("MainCamera").GetComponent<GameUI>().enabled = true;
        GameObject.FindWithTag("MainCamera").GetComponent<TimeController>().enabled = true;
    }

}
