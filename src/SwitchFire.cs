/*
 * Toggles between bullet and missile modes on each BtnSwitch call. Each call swaps which button,
 * joystick pair and gun Indicator are active, and tells the main camera to switch targets with
 * SetTar or SetTar2. The mode lives in two statics that Start resets, so every SwitchFire shares
 * one mode.
 */
using UnityEngine;


public class SwitchFire : MonoBehaviour {
    /// <summary>
    /// True after Start or after switching to bullets, so the next BtnSwitch goes to missiles;
    /// false after switching to missiles, so the next call goes back.
    /// </summary>
    public static bool btncount;
    public GameObject bulletjoystick1,bulletjoystick2,missilejoystick1,missilejoystick2;
    public GameObject bulletbtn,missilebtn,btnswitch1;
    public GameObject gun1;
    public GameObject gun2;
    /// <summary>
    /// Set to 0 when bullet mode is shown and to 1 when missile mode is shown, always alongside
    /// btncount.
    /// </summary>
    public static int onoff;

    // Use this for initialization
    void Start()
    {
        btncount = true;
        onoff = 0;
    }

    // Update is called once per frame
    void Update() {
    }
    void BtnSwitch()
    {
        if (!btncount)
        {
            onoff = 0;
            bulletbtn.SetActive(true);
            missilebtn.SetActive(false);
            missilejoystick1.SetActive(false);
            missilejoystick2.SetActive(false);
            bulletjoystick1.SetActive(true); bulletjoystick2.SetActive(true);
            gun1.GetComponent<Indicator>().enabled = true;
            gun2.GetComponent<Indicator>().enabled = false;


            GameObject.FindWithTag("MainCamera").SendMessageUpwards("SetTar");
            btncount = true;

        }
        else if (btncount)
        {
            onoff = 1;
            missilebtn.SetActive(true);
            bulletbtn.SetActive(false);
            bulletjoystick1.SetActive(false);
            bulletjoystick2.SetActive(false);
            missilejoystick1.SetActive(true); missilejoystick2.SetActive(true);
            gun2.GetComponent<Indicator>().enabled = true; 
            gun1.GetComponent<Indicator>().enabled = false;

            GameObject.FindWithTag("MainCamera").SendMessageUpwards("SetTar2");
            btncount = false;
        }

    }

}
