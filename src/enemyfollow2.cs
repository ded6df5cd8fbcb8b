/*
 * Switches an enemy between fighting and following as it crosses the triggers named COL22 and
 * COL32. Entering COL22 hides that trigger, shows col3 and turns off the weapon components on the
 * second child. It also hides that child's third child and enables CharterScript1 on this object
 * or a parent. Entering COL32 hides it, shows col2 again, restores the weapons and disables
 * CharterScript1, so the two triggers alternate. Update only logs the flag and records the
 * player-to-enemy distance.
 */
using UnityEngine;

public class enemyfollow2 : MonoBehaviour
{
    /// <summary>
    /// Static, so it is shared by every enemyfollow2 but kept apart from the other follow classes;
    /// it is true from a COL22 entry until the next COL32 entry.
    /// </summary>
    public static bool distancechk;
    public Transform player;
    public Transform enmy;
    public float distance;
    public GameObject col3;
    public GameObject col2;




    // Use this for initialization
    void Start()
    {
        distancechk = false;
       
    }

    // Update is called once per frame
    void Update()
    {
        print("Bool is " + distancechk);
        distance = Vector3.Distance(player.transform.position,enmy.transform.position);
     

    }

    void OnTriggerEnter(Collider hit)
    {
        if (hit.GetComponent<Collider>().name == "COL22")
        {
            distancechk = true;
            hit.gameObject.SetActive(false);
            col3.SetActive(true);


            // The child indices are fixed: child 1 carries the weapon components, and its child 2
            // is shown only while fighting.
            transform.GetChild(1).GetChild(2).gameObject.SetActive(false);
            transform.GetChild(1).GetComponent<attackdistance>().enabled = false;
            transform.GetChild(1).GetComponent<WeaponController>().enabled = false;
            transform.GetChild(1).GetComponent<WeaponLauncher>().enabled = false;
            transform.GetChild(1).GetComponent<AILook>().enabled = false;
            transform.GetComponentInParent<CharterScript1>().enabled = true;
        }
        if (hit.GetComponent<Collider>().name == "COL32")
        {
            distancechk = false;
            hit.gameObject.SetActive(false);
            col2.SetActive(true);
            // That child comes back only while Ammo is above zero; at 0 it stays hidden.
            if(transform.GetChild(1).GetComponent<WeaponLauncher>().Ammo > 0)
            {
                transform.GetChild(1).GetChild(2).gameObject.SetActive(true);
            }
            else
            {
                transform.GetChild(1).GetChild(2).gameObject.SetActive(false);
            }
            transform.GetChild(1).GetComponent<WeaponController>().enabled = true;
            transform.GetChild(1).GetComponent<WeaponLauncher>().enabled = true;
            transform.GetChild(1).GetComponent<AILook>().enabled = true;
            transform.GetComponentInParent<CharterScript1>().enabled = false;
        }
       
    }
   


}
