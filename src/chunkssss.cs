using UnityEngine;

/// <summary>
/// While the static chunkchk flag is set, this spawns one Missile copy per frame that lives for 0.1
/// seconds.
/// </summary>
public class chunkssss : MonoBehaviour {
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

            Vector3 bulletMissilePos = this.transform.position;
            Quaternion bulletMissileRot = this.transform.rotation;
            GameObject Instance = Instantiate(Missile, bulletMissilePos, bulletMissileRot) as GameObject;
            // The short lifetime keeps the number of live copies small even though one spawns
            // every frame.
            Destroy(Instance, 0.1f);
        }
	}
}
