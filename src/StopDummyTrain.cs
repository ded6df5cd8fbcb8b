/*
 * When this object collides with something named Col, it turns off its own CharterScript, shows
 * the police train and every HUD object held in its fields, sends SetTar up from the main camera,
 * and hides the dummy train.
 */
using UnityEngine;

public class StopDummyTrain : MonoBehaviour
{

    public GameObject dummytrain;
    public GameObject policetrain;


    public GameObject joystick1;
    public GameObject joystick2;
    public GameObject fire1;
    public GameObject fire2;
    public GameObject health ;
    public GameObject timebg;
    public GameObject cashbg;
    public GameObject dangerbg;
    public GameObject pause;


    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }


    void OnCollisionEnter(Collision hit)
    {
        // The check is by object name only, so any collision with something named otherwise does
        // nothing.
        if (hit.collider.name == "Col")
        {
            transform.gameObject.GetComponent<CharterScript>().enabled = false;
            policetrain.SetActive(true);

            joystick1.SetActive(true);
            joystick2.SetActive(true);
            fire1.SetActive(true);
            fire2.SetActive(true);
            health.SetActive(true);
            timebg.SetActive(true);
            cashbg.SetActive(true);
            dangerbg.SetActive(true);
            pause.SetActive(true);
            GameObject.FindWithTag("MainCamera").SendMessageUpwards("SetTar");
            dummytrain.SetActive(false);
        }
    }


}
