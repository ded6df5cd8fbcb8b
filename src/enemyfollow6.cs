/*
 * Switches an enemy between its armed mode and CharterScript1 when it enters objects named COL26
 * or COL36, and measures its distance to the player every frame. Entering either named object
 * hides that object, shows col3 or col2, and flips the components on the enemy's second child.
 */
using UnityEngine;

public class enemyfollow6 : MonoBehaviour
{
    /// <summary>
    /// Static, so all enemyfollow6 instances share one value. Each Start resets it, COL26 sets it
    /// true and COL36 sets it false.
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
        // Recomputed every frame and only written in this class.
        distance = Vector3.Distance(player.transform.position, enmy.transform.position);

    }
    private void OnTriggerEnter(Collider hit)
    {
        // The name compared is the GameObject's name. The enemy needs child 1 with its own child 2
        // and each listed component, or these calls throw.
        if (hit.GetComponent<Collider>().name == "COL26")
        {
            distancechk = true;
            hit.gameObject.SetActive(false);
            col3.SetActive(true);
            transform.GetChild(1).GetChild(2).gameObject.SetActive(false);
            transform.GetChild(1).GetComponent<attackdistance>().enabled = false;
            transform.GetChild(1).GetComponent<WeaponController>().enabled = false;
            transform.GetChild(1).GetComponent<WeaponLauncher>().enabled = false;
            transform.GetChild(1).GetComponent<AILook>().enabled = false;
            transform.GetComponentInParent<CharterScript1>().enabled = true;

        }
        if (hit.GetComponent<Collider>().name == "COL36")
        {
            distancechk = false;
            hit.gameObject.SetActive(false);
            col2.SetActive(true);
            // The child 2 object comes back only while Ammo is above zero, so Ammo 0 keeps it
            // hidden.
            if (transform.GetChild(1).GetComponent<WeaponLauncher>().Ammo > 0)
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
