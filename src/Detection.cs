/*
 * Each frame casts a ray up to 20 units along the object's local down axis. On the first hit on a
 * collider named Parking, it freezes the rigidbody, snaps to parkingRef and shows the parking
 * object.
 */
using UnityEngine;
using UnityEngine.UI;

public class Detection : MonoBehaviour
{
    public GameObject parking;
    public GameObject parkingRef;
    bool parked = false;

    private void Start()
    {

    }

    RaycastHit hit;

    // Update is called once per frame
    void Update()
    {
        Vector3 up = transform.TransformDirection(Vector3.up);
        if (Physics.Raycast(transform.position, -up, out hit, 20))
        {
            if (hit.collider.name == "Parking" && parked == false)
            {                
                GetComponent<Rigidbody>().isKinematic = true;
                // Only x, z and rotation come from parkingRef; the current height is kept.
                transform.position = new Vector3(parkingRef.transform.position.x, transform.position.y, parkingRef.transform.position.z);
                transform.rotation = parkingRef.transform.rotation;
                // parked makes the snap happen only once; the body stays kinematic afterwards.
                parked = true;
                parking.SetActive(true);
            }
        }
    }

}
