/*
 * Runs the end-of-level and pause dialogs for a level. The Dia_ methods hide the combat controls
 * and enemy groups, show one panel over allBG, and mostly mute audio or freeze time. Update and
 * the Btn_ methods handle the dialog buttons, Update by raycasting from cam through the mouse and
 * matching collider names, the Btn_ methods through UI events. It shares
 * TimeController.isGamePaused and SwitchFire.onoff with other scripts and keeps cash and level
 * progress in PlayerPrefs.
 */
using UnityEngine;

public class GameDialogs : MonoBehaviour {
	
	public GameObject success, failed, timesup, gameover, paused, allBG;
	public GameObject pause, cashbar, targetbar;
	public TextMesh timesuccess, timefail;
	public GameObject switchfire, fighter1, fighter2;
	public TextMesh cash;
	public GameObject bulletfire, missilefire, js1, js2, js3, js4;
	public GameObject helis, persons, jeeps, tanks;
	
	public GameObject btn_Paused;
	
	public Camera cam;
	RaycastHit hit;
	Ray ray;
	public GameObject loading;
	int[] timeToCompleteLevels = new int[] {0,0,0,10,160,140,120,100,120,130,145,150,165};


	
	void Start () {
		AudioListener.volume=1;
		// canShowAd is static and outlives scene loads, so it is reset here to allow one
		// interstitial per scene.
		canShowAd = true;
		// A missing myCash key reads as 0.
		cash.text=PlayerPrefs.GetInt("myCash").ToString();
		// Time.timeScale is global and survives scene loads, so a level reached from a frozen
		// dialog would otherwise start frozen.
		Time.timeScale = 1;
		btn_Paused = GameObject.Find("controllers/pause");
	}

	/// <summary>
	/// Success, failure and times-up all call this, so only the first of them in a scene shows an
	/// interstitial.
	/// </summary>
	void adsshow () {
		if(canShowAd)
		{
			AdMob.showInterstitial();
			canShowAd = false;
		}
	}
	
	void Update()
	{
		   // Update still runs while timeScale is 0, so these dialog buttons keep working while
		   // the game is frozen.
		   ray = cam.ScreenPointToRay(Input.mousePosition);
        if (Input.GetMouseButtonDown(0) && Physics.Raycast(ray, out hit))
        {	
		print(hit.collider.name + "Button Name");
			// Paused button functionality
          	if(hit.collider.name == "main")
			{
				Application.LoadLevel(0);
			}
			if(hit.collider.name == "Resume")
			{
				Dia_Paused(false);
				AudioListener.volume=1;
				// Scenes 5 and 11 never show the fire switch, matching the level start that leaves
				// it hidden there.
				if(Application.loadedLevel == 5||Application.loadedLevel == 11)
				{
					switchfire.SetActive(false);
				}
				else{
					switchfire.SetActive(true);
				}
				// onoff 0 restores the bullet set with fighter1 and 1 restores the missile set
				// with fighter2; any other value restores neither.
				if(SwitchFire.onoff==0)
				{
					fighter1.GetComponent<Indicator> ().enabled = true;
					js1.SetActive(true);
					js2.SetActive(true);
					bulletfire.SetActive(true);
				}
				if(SwitchFire.onoff==1)
				{
					fighter2.GetComponent<Indicator> ().enabled = true;
					js3.SetActive(true);
					js4.SetActive(true);
					missilefire.SetActive(true);
				}
				TimeController.isGamePaused = false;
				Time.timeScale=1;
			}
			if(hit.collider.name == "Restart")
        	{
				AudioListener.volume=1;
				Application.LoadLevel(Application.loadedLevel);
				loading.SetActive(true);
        	}
			if(hit.collider.name == "next")
        	{
				AudioListener.volume=1;
				Application.LoadLevel(Application.loadedLevel + 1);
				loading.SetActive(true);
        	}
        }

	}
	
	public void Dia_Success () {
		adsshow ();
		// The cash text is read only in Start, so the new total appears from the next scene load.
		PlayerPrefs.SetInt("myCash",PlayerPrefs.GetInt("myCash")+100);
		AudioListener.volume = 0;
		TimeController.isGamePaused = true;
		success.SetActive (true);
		bulletfire.SetActive (false);
		missilefire.SetActive (false);
		switchfire.SetActive(false);
		fighter1.GetComponent<Indicator> ().enabled = false;
		fighter2.GetComponent<Indicator> ().enabled = false;
		tanks.SetActive(false);
		persons.SetActive(false);
		helis.SetActive(false);
		jeeps.SetActive(false);
		js1.SetActive (false);
		js2.SetActive (false);
		js3.SetActive (false);
		js4.SetActive (false);
		allBG.SetActive (true);
		DisableVehControls (false);
		// Stores the scene index minus 1 as the unlocked count. Level buttons map button n to
		// scene n + 3, so winning scene 5 (button2) stores 4 and unlocks buttons 0 to 3, including
		// the next level. A lower value is not written, so replaying an earlier level keeps the
		// levels after it open.
		if(PlayerPrefs.GetInt("LevelOpen") < Application.loadedLevel -1)
		{
			PlayerPrefs.SetInt("LevelOpen",Application.loadedLevel -1);
		}
		// Freezes physics and scaled time until a resume, or Start in the next scene, sets it back
		// to 1.
		Time.timeScale=0;
	}
	
	/// <summary>
	/// Same teardown as Dia_Success, but with no cash reward and no level unlock.
	/// </summary>
	public void Dia_Failed () {
		adsshow ();
		AudioListener.volume=0;
		TimeController.isGamePaused = true;
		bulletfire.SetActive (false);
		missilefire.SetActive (false);
		switchfire.SetActive(false);
		fighter1.GetComponent<Indicator> ().enabled = false;
		fighter2.GetComponent<Indicator> ().enabled = false;
		tanks.SetActive(false);
		persons.SetActive(false);
		helis.SetActive(false);
		jeeps.SetActive(false);
		js1.SetActive (false);
		js2.SetActive (false);
		js3.SetActive (false);
		js4.SetActive (false);
		failed.SetActive (true);
		allBG.SetActive (true);
		DisableVehControls (false);
		Time.timeScale=0;
	}
	
	/// <summary>
	/// Always hides the combat controls. open only switches the dialog. Passing !open to
	/// DisableVehControls re-shows the HUD and the enemy groups on resume, so that call must stay
	/// after the SetActive(false) lines. Time scale is left to the caller.
	/// </summary>
	public void Dia_Paused (bool open) {
		AudioListener.volume=0;
		bulletfire.SetActive (false);
		missilefire.SetActive (false);
		switchfire.SetActive(false);
		fighter1.GetComponent<Indicator> ().enabled = false;
		fighter2.GetComponent<Indicator> ().enabled = false;
		tanks.SetActive(false);
		persons.SetActive(false);
		helis.SetActive(false);
		jeeps.SetActive(false);
		js1.SetActive (false);
		js2.SetActive (false);
		js3.SetActive (false);
		js4.SetActive (false);
		paused.SetActive (open);
		allBG.SetActive (open);
		DisableVehControls (open == false);
	}
	
	/// <summary>
	/// Shows only the game-over panel and hides the HUD and enemy groups; weapon controls, audio,
	/// the ad and time scale are left as they are.
	/// </summary>
	public void Dia_GameOver () {
		TimeController.isGamePaused = true;
		gameover.SetActive (true);
		allBG.SetActive (true);	
		DisableVehControls (false);
	}

	/// <summary>
	/// Leaves Time.timeScale alone; TimeController sets it to 0 right after calling this.
	/// </summary>
	public void Dia_TimesUp() {
		adsshow ();
		AudioListener.volume=0;
		TimeController.isGamePaused = true;
		bulletfire.SetActive (false);
		missilefire.SetActive (false);
		switchfire.SetActive(false);
		fighter1.GetComponent<Indicator> ().enabled = false;
		fighter2.GetComponent<Indicator> ().enabled = false;
		tanks.SetActive(false);
		persons.SetActive(false);
		helis.SetActive(false);
		jeeps.SetActive(false);
		js1.SetActive (false);
		js2.SetActive (false);
		js3.SetActive (false);
		js4.SetActive (false);
		timesup.SetActive (true);
		allBG.SetActive (true);
		DisableVehControls (false);
	}
	
	public static bool canShowAd = true;

	/// <summary>
	/// The argument is visibility: true shows the cash bar, pause button and enemy groups, and
	/// false hides them.
	/// </summary>
	public void DisableVehControls (bool show) {
		cashbar.SetActive(show);
		pause.SetActive (show);
		helis.SetActive (show);
		persons.SetActive (show);
		jeeps.SetActive (show);
		tanks.SetActive (show);
	}
	
	public void Btn_Main( ) {
		Application.LoadLevel (0);
	}
	
	public void Btn_Restart( ) {
		AudioListener.volume=1;
		Application.LoadLevel(Application.loadedLevel);
		loading.SetActive(true);
	}
	
	/// <summary>
	/// Unlike Btn_Restart and the next collider, this does not show the loading object.
	/// </summary>
	public void Btn_Next( ) {
		AudioListener.volume=1;
		Application.LoadLevel(Application.loadedLevel+1);
	}
	
	/// <summary>
	/// UI-event counterpart of the Resume collider in Update; the only difference is that volume is
	/// restored after the controls.
	/// </summary>
	public void Btn_Resume () {
		Dia_Paused (false);
		if(Application.loadedLevel == 5||Application.loadedLevel == 11)
		{
			switchfire.SetActive(false);
		}
		else{
			switchfire.SetActive(true);
		}
		if(SwitchFire.onoff==0)
		{
			fighter1.GetComponent<Indicator> ().enabled = true;
			js1.SetActive(true);
			js2.SetActive(true);
			bulletfire.SetActive(true);
		}
		if(SwitchFire.onoff==1)
		{
			fighter2.GetComponent<Indicator> ().enabled = true;
			js3.SetActive(true);
			js4.SetActive(true);
			missilefire.SetActive(true);
		}
		AudioListener.volume=1;
		TimeController.isGamePaused = false;
		Time.timeScale = 1;
	}
	
	
}
