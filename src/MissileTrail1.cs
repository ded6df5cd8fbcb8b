using UnityEngine;

/// <summary>
/// Same as MissileTrail, but with its own static flag so the two can be switched on separately.
/// </summary>
public class MissileTrail1 : MonoBehaviour {
    public GameObject Missile;
    public static bool chunkchk;

    void Start()
    {
        chunkchk = false;
    }
    void Update () {
        if (chunkchk)
        {
            // Each copy is destroyed 0.1 seconds after it spawns, so at most a few exist at once.
            Destroy(Instantiate(Missile, transform.position, transform.rotation), 0.1f);
        }
    }
}
