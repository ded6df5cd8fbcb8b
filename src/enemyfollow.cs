/*
 * Switches an enemy between fighting and following as it passes through two trigger volumes.
 * Entering COL2 hides that trigger and shows col3, turns off the weapon components on the second
 * child and hides that child's third child. It then enables CharterScript1 on this object or a
 * parent. Entering COL3 hides it, shows col2 again, restores the weapons and disables
 * CharterScript1, so the two triggers alternate. Update only logs the flag and records the
 * player-to-enemy distance.
 */
using UnityEngine;

public class enemyfollow : MonoBehaviour
{
    /// <summary>
    /// Static, so every enemyfollow shares one value; it is true from a COL2 entry until the next
    /// COL3 entry.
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
        if (hit.GetComponent<Collider>().name == "COL2")
        {
            distancechk = true;
            hit.gameObject.SetActive(false);
            col3.SetActive(true);


            // The child indices are fixed: child 1 carries the weapon components, and its child 2
            // is shown only while the enemy fights.
            transform.GetChild(1).GetChild(2).gameObject.SetActive(false);
            transform.GetChild(1).GetComponent<attackdistance>().enabled = false;
            transform.GetChild(1).GetComponent<WeaponController>().enabled = false;
            transform.GetChild(1).GetComponent<WeaponLauncher>().enabled = false;
            transform.GetChild(1).GetComponent<AILook>().enabled = false;
            transform.GetComponentInParent<CharterScript1>().enabled = true;
        }
        if (hit.GetComponent<Collider>().name == "COL3")
        {
            distancechk = false;
            hit.gameObject.SetActive(false);
            col2.SetActive(true);
            // That child reappears only while Ammo is above zero; at 0 it stays hidden.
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
