/*
 * Runs the level countdown. Start loads the time for the scene index and resets the shared flags.
 * Update counts down while isGamePaused is false and calls GameDialogs.Dia_TimesUp once the time
 * drops below zero. It also opens the pause dialog when buttonPaused is clicked and shows whole
 * seconds in timeTM.
 */
using UnityEngine;
using System.Collections;

public class TimeController : MonoBehaviour {

	

	public TextMesh timeTM;
    int[] timeToCompleteLevels = new int[] { 
        500,180,120,200,300,300,300,400,400,450,500,550,600,120,130,200,180,120,130,160,450,500,250};

    public static float timeToCompleteLevel;

    public static bool isTimeOver;
	public static bool isGamePaused;
    public GameObject buttonPaused; // pause button

    public Camera cam;
	RaycastHit hit;
	Ray ray;

	public int Counter;
	bool checkIt;

	
	AndroidJavaClass exitClass;
	AndroidJavaObject exitClassObject;
	
	void Start ()
	{
		Counter=1;
		// The table is indexed by scene index, so scene 3 gets 200 seconds; it covers scenes 0 to
		// 22.
		timeToCompleteLevel = timeToCompleteLevels [Application.loadedLevel];
		checkIt = false;
		isTimeOver = false;
		isGamePaused = false;
		if( Application.platform == RuntimePlatform.Android )
		{
			exitClass = new AndroidJavaClass("com.unity.exitdialog.MainActivity");
			exitClassObject = exitClass.CallStatic<AndroidJavaObject>("instance");
			exitClassObject.Call("CreateExitDialog");
		}
	}

	void Update ()
    {
		// Exit Button Action
		if(Input.GetKeyUp (KeyCode.Escape))  
		{
			if(Application.platform == RuntimePlatform.Android)
			{
				Application.LoadLevel(0);
			}
		}
		
		ray = cam.ScreenPointToRay(Input.mousePosition);
		if(Input.GetMouseButtonDown(0) && Physics.Raycast(ray, out hit))
		{	
			//For PauseButton
			if(hit.collider.gameObject == buttonPaused)
			{
				GetComponent<GameDialogs> ().Dia_Paused (true);
				isGamePaused = true;
                AdNetwork.showChartboost("Default");
                // Resume in GameDialogs clears isGamePaused and sets the time scale back to 1.
                Time.timeScale = 0;
            }	
		}
		
		// Once the time is below zero the countdown stops, so the times-up branch sees a stable
		// negative value.
		if(timeToCompleteLevel >= 0 && !isGamePaused)
        {
			timeToCompleteLevel -= Time.deltaTime;
        }
		
		if(timeToCompleteLevel < 0 && !isTimeOver)
        {
            {
                GameObject.FindWithTag ("MainCamera").GetComponent<GameDialogs>().Dia_TimesUp();
                isTimeOver = true;
                Time.timeScale = 0;
            }
		}
		// The cast truncates toward zero: 12.7 shows 12 and -0.4 shows 0.
		timeTM.text = ((int)timeToCompleteLevel).ToString(); // for displaying clock	
	}
	
	IEnumerator Delay(float t) { 
		yield return new WaitForSeconds (t);
		GameObject.FindWithTag("MainCamera2").GetComponent<GameDialogs> ().Dia_TimesUp();
	}
}
