/*
 * Level select screen. Awake loads the unlocked count from the LevelOpen key, and each Update
 * enables the first levelOpen buttons in levels and hides each one's first child (lockicon).
 * Button n loads scene n + 3. The back collider and the Android back key return two scenes
 * earlier.
 */
using UnityEngine;

public class LevelSelection : MonoBehaviour 
{
	public bool check;
	RaycastHit hit;
	public GameObject backBtn;
	public GameObject loading;
	public GameObject left;
	public GameObject rite;
	public GameObject secpart1;
	public GameObject secpart2;
	public GameObject lev;
	public GameObject evntsys;
	public GameObject[] levels;
	GameObject lockicon;
	public int levelOpen;
	public AudioClip bsound;
	AndroidJavaClass exitClass;
	AndroidJavaObject exitClassObject;
	
	void Awake() 
	{
		Debug.Log(PlayerPrefs.GetInt("LevelOpen"));
		// On first run the key reads 0, so button0 is always open.
		if(PlayerPrefs.GetInt("LevelOpen")==0) PlayerPrefs.SetInt("LevelOpen",1);
		// GameDialogs stores scene index minus 1, so winning scene 17 (button14) stores 16;
		// clamping to 15 keeps levelOpen within the 15 buttons.
		if(PlayerPrefs.GetInt("LevelOpen")==16) PlayerPrefs.SetInt("LevelOpen",15);
		levelOpen=PlayerPrefs.GetInt("LevelOpen");
	}
	
	void Start () 
	{
		// On Android, asks the Java activity instance to create its exit dialog; other platforms
		// skip this.
		if( Application.platform == RuntimePlatform.Android )
		{
			exitClass = new AndroidJavaClass("com.unity.exitdialog.MainActivity");
			exitClassObject = exitClass.CallStatic<AndroidJavaObject>("instance");
			exitClassObject.Call("CreateExitDialog");
		}
	}
	
	void Update () {
		
		// Exit Button Action
		if(Input.GetKeyUp (KeyCode.Escape))  
		{
			if(Application.platform == RuntimePlatform.Android)
			{
				// Back goes to scene index minus 2, the same target as backBtn.
				Application.LoadLevel(Application.loadedLevel - 2);
			}
		}
		
		  // levels must hold at least levelOpen entries. With LevelOpen 2, buttons 0 and 1 (scenes
		  // 3 and 4) are enabled and unlocked.
		  for(int i = 0; i < levelOpen; i ++)
		  {
		  levels[i].GetComponent<UnityEngine.UI.Button>().enabled = true;
		  lockicon= levels[i].transform.GetChild(0).gameObject;
		  lockicon.SetActive(false);
		  }
		  // Any hit under a press plays the click sound, whatever was hit.
		  check = Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit);
		  if(check && Input.GetMouseButtonDown(0))
		  {
		  GetComponent<AudioSource>().PlayOneShot(bsound);
		  if(hit.collider!=null && hit.collider.gameObject !=backBtn && hit.collider.gameObject !=left && hit.collider.gameObject !=rite)
		  {
		  }
		   if(hit.collider.gameObject ==backBtn)
		   {
                Application.LoadLevel(Application.loadedLevel-2);
                }
		 }
	}
		
	public void button0()
	{
				// Disabling the event system blocks further UI clicks while the scene loads.
				evntsys.SetActive(false);
				loading.SetActive(true);
               Application.LoadLevel(3);
                
	}
	public void button1()
	{

				evntsys.SetActive(false);
				loading.SetActive(true);
               Application.LoadLevel(4);
	}
	public void button2()
	{
		
				evntsys.SetActive(false);
				loading.SetActive(true);
		Application.LoadLevel(5);
	}
	public void button3()
	{

				evntsys.SetActive(false);
				loading.SetActive(true);
               Application.LoadLevel(6);
            
	}
	public void button4()
	{

		evntsys.SetActive(false);
		loading.SetActive(true);
		Application.LoadLevel(7);
	}
	public void button5()
	{

		evntsys.SetActive(false);
		loading.SetActive(true);
		Application.LoadLevel(8);
	}
	public void button6()
	{

		evntsys.SetActive(false);
		loading.SetActive(true);
		Application.LoadLevel(9);
	}
	public void button7()
	{

		evntsys.SetActive(false);
		loading.SetActive(true);
		Application.LoadLevel(10);
	}
	public void button8()
	{

		evntsys.SetActive(false);
		loading.SetActive(true);
		Application.LoadLevel(11);
	}
	public void button9()
	{

		evntsys.SetActive(false);
		loading.SetActive(true);
		Application.LoadLevel(12);
	}
	public void button10()
	{

		evntsys.SetActive(false);
		loading.SetActive(true);
		Application.LoadLevel(13);
	}
	/// <summary>
	/// button11 to button14 leave the event system enabled.
	/// </summary>
	public void button11()
	{

		loading.SetActive(true);
		Application.LoadLevel(14);
	}
	public void button12()
	{

		loading.SetActive(true);
		Application.LoadLevel(15);
	}
	public void button13()
	{

		loading.SetActive(true);
		Application.LoadLevel(16);
	}
	public void button14()
	{

		loading.SetActive(true);
		Application.LoadLevel(17);
	}
	
	public void backbuttton ()
	{
		Application.LoadLevel (0);
	}
}
