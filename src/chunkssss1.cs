using UnityEngine;

/// <summary>
/// Same as chunkssss, but with its own static flag so the two can be switched on separately.
/// </summary>
public class chunkssss1 : MonoBehaviour {
    public GameObject Missile;
    public static bool chunkchk;

    void Start()
    {
        chunkchk = false;
    }
    void Update () {
        if (chunkchk)
        {

            Vector3 bulletMissilePos = this.transform.position;
            Quaternion bulletMissileRot = this.transform.rotation;
            GameObject Instance = Instantiate(Missile, bulletMissilePos, bulletMissileRot) as GameObject;
            // Each copy is destroyed 0.1 seconds after it spawns, so at most a few exist at once.
            Destroy(Instance, 0.1f);
        }
    }
}
