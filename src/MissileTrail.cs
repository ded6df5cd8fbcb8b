/*
 * While static chunkchk is set, each frame spawns a Missile copy that is destroyed 0.1 seconds
 * later.
 */
using UnityEngine;

public class MissileTrail : MonoBehaviour {
    public GameObject Missile;
    public static bool chunkchk;
    void Start()
    {
        chunkchk = false;
    }


    void Update ()
    {
	    if(chunkchk)
        {
            Destroy(Instantiate(Missile, transform.position, transform.rotation), 0.1f);
        }
	}
}
